namespace seltevik.build.tools
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Base class of the generated templates: the output they write to and the helper that formats their values
    /// </summary>
    public class TemplateBase
    {
        private readonly StringBuilder m_generationEnvironment = new StringBuilder();
        private readonly ToStringInstanceHelper m_toStringHelper = new ToStringInstanceHelper();

        /// <summary>
        /// The text generated so far
        /// </summary>
        protected StringBuilder GenerationEnvironment
        {
            get { return m_generationEnvironment; }
        }

        /// <summary>
        /// Formats the values written by the template
        /// </summary>
        public ToStringInstanceHelper ToStringHelper
        {
            get { return m_toStringHelper; }
        }

        /// <summary>
        /// Appends text to the generated output
        /// </summary>
        public void Write(string textToAppend)
        {
            m_generationEnvironment.Append(textToAppend);
        }

        /// <summary>
        /// Formats values in the invariant culture
        /// </summary>
        public class ToStringInstanceHelper
        {
            public string ToStringWithCulture(object objectToConvert)
            {
                return Convert.ToString(objectToConvert, CultureInfo.InvariantCulture);
            }
        }
    }

    public class TemplateINIBase : TemplateBase { }

    public class TemplateTXTBase : TemplateBase { }

    public class TemplateVBBase : TemplateBase { }

    public class TemplateWXIBase : TemplateBase { }
}
