namespace seltevik.build.tools
{
    using System;
    using System.IO;

    /// <summary>
    /// Writes one version file, its template picked by the output file's extension
    /// </summary>
    internal static class Program
    {
        private const string Usage = "Usage: MkVersion <output-file> <version> [--company <name>] [--product <name>] [--copyright <text>]";

        internal static int Main(string[] args)
        {
            try
            {
                Version version;
                if (args.Length < 2)
                {
                    throw new ArgumentException("Missing <output-file> or <version>.");
                }
                // TryParse needs two to four numeric parts, so "1.x" and a bare "1" are both
                // refused.
                if (!Version.TryParse(args[1], out version))
                {
                    throw new ArgumentException("Not a version: " + args[1]);
                }
                TemplateFields fields = new TemplateFields(version);
                // Options are read in pairs from index 2, and a repeated option overwrites the
                // earlier value.
                for (int i = 2; i < args.Length; i += 2)
                {
                    // The last argument is an option with no value, as in "out.ini 1.2 --company",
                    // where i is 2 and the length is 3.
                    if (i + 1 == args.Length)
                    {
                        throw new ArgumentException("Option " + args[i] + " has no value.");
                    }
                    switch (args[i])
                    {
                        case "--company": fields.CompanyName = args[i + 1]; break;
                        case "--product": fields.ProductName = args[i + 1]; break;
                        case "--copyright": fields.LegalCopyright = args[i + 1]; break;
                        default: throw new ArgumentException("Unknown option: " + args[i]);
                    }
                }
                string text;
                // The extension is lowercased, so "VERSION.TXT" picks the text template; a path
                // with no extension gives an empty string and is refused.
                switch (Path.GetExtension(args[0]).ToLowerInvariant())
                {
                    case ".ini": text = new TemplateINI(fields).TransformText(); break;
                    case ".txt": text = new TemplateTXT(fields).TransformText(); break;
                    case ".vb": text = new TemplateVB(fields).TransformText(); break;
                    case ".wxi": text = new TemplateWXI(fields).TransformText(); break;
                    default: throw new ArgumentException("Unknown output kind (.ini, .txt, .vb or .wxi): " + args[0]);
                }
                // Only ArgumentException is caught, so an error from writing the file leaves Main
                // as an exception instead of exit code 1.
                File.WriteAllText(args[0], text);
                return 0;
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 1;
            }
        }
    }
}
