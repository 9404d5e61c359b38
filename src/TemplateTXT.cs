namespace seltevik.build.tools
{
    using System;
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "17.0.0.0")]
    public class TemplateTXT : TemplateTXTBase
    {
        private TemplateFields m_fields;

#line 1 "D:\Projects\Seltevik.Builder-Tools.MkVersion\Templates\Lib-Template-TXT.tt"
 public virtual string TransformText() {
this.Write(this.ToStringHelper.ToStringWithCulture(m_fields.Version.ToString(4)));

#line default
#line hidden
return this.GenerationEnvironment.ToString(); 
#line 2 "D:\Projects\Seltevik.Builder-Tools.MkVersion\Templates\Lib-Template-TXT.tt"
}

#line default
#line hidden

        internal TemplateTXT(TemplateFields fields)
        {
            if (fields == null)
            {
                throw new System.ArgumentNullException("fields");
            }
            this.m_fields = fields;
        }
    }
}
