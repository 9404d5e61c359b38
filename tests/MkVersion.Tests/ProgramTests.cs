/*
 * Runs Program.Main in-process, with each output written into a temporary folder and read back.
 * Passing tests check that exit code 0 gives text with CRLF line endings; failing inputs must give
 * exit code 1 and leave no file.
 */
namespace seltevik.build.tools.Tests
{
    using System;
    using System.IO;
    using Xunit;

    public class ProgramTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own freshly
        /// created folder.
        /// </summary>
        private readonly string m_folder = Directory.CreateTempSubdirectory("mkversion").FullName;

        /// <summary>
        /// Puts the output path in front as args[0], matching Program's argument order.
        /// </summary>
        private int Main(string path, string[] args)
        {
            string[] all = new string[args.Length + 1];
            all[0] = path;
            args.CopyTo(all, 1);
            return Program.Main(all);
        }

        private string Run(string fileName, params string[] args)
        {
            string path = Path.Combine(m_folder, fileName);
            Assert.Equal(0, Main(path, args));
            return File.ReadAllText(path);
        }

        [Fact]
        public void WritesIni()
        {
            string text = Run("version.ini", "1.2.3.4", "--company", "Acme", "--product", "Widget", "--copyright", "(c) Acme");
            Assert.Contains("\r\n[Version]\r\nCompany=Acme\r\nCopyright=(c) Acme\r\nProduct=Widget\r\nVersion=1.2.3.4\r\n", text);
        }

        [Fact]
        public void WritesTxt()
        {
            Assert.Equal("1.2.3.4", Run("version.txt", "1.2.3.4"));
        }

        [Fact]
        public void FillsShortVersionWithZeros()
        {
            Assert.Equal("2.1.0.0", Run("VERSION.TXT", "2.1"));
        }

        [Fact]
        public void WritesVb()
        {
            string text = Run("version.vb", "1.2.3.4", "--company", "Acme", "--product", "Widget", "--copyright", "(c) Acme");
            Assert.Contains("<Assembly: AssemblyCompany(\"Acme\")> \r\n<Assembly: AssemblyProduct(\"Widget\")> \r\n<Assembly: AssemblyCopyright(\"(c) Acme\")>\r\n", text);
            Assert.Contains("<Assembly: AssemblyVersion(\"1.2.3.0\")> \r\n<Assembly: AssemblyFileVersion(\"1.2.3.4\")> \r\n", text);

            text = Run("default.vb", "1.2.3.4", "--company", "Acme");
            Assert.Contains("<Assembly: AssemblyCopyright(\"Copyright (C) " + DateTime.Now.Year + " Acme - All Rights Reserved\")> ", text);
        }

        [Fact]
        public void WritesWxi()
        {
            string text = Run("version.wxi", "1.2.3.4");
            Assert.Contains("\t<?define ProjectVersionMajor = \"1\" ?>\r\n\t<?define ProjectVersionMinor = \"2\" ?>\r\n" +
                "\t<?define ProjectVersionBuild = \"3\" ?>\r\n\t<?define ProjectVersionRevision = \"4\" ?>\r\n" +
                "\t<?define ProjectVersion.2 = \"1.2\" ?>\r\n\t<?define ProjectVersion.3 = \"1.2.3\" ?>\r\n" +
                "\t<?define ProjectVersion.4 = \"1.2.3.4\" ?>\r\n", text);
            // The 15 characters skipped are the text ProjectGuid = " itself, and 36 is the length
            // of a GUID in "D" format. ParseExact throws, failing the test, if those characters
            // are not a GUID.
            Guid.ParseExact(text.Substring(text.IndexOf("ProjectGuid = \"") + 15, 36), "D");
        }

        /// <summary>
        /// The cases cover a missing version, a version that does not parse, an unknown extension,
        /// an option with no value and an unknown option.
        /// </summary>
        [Theory]
        [InlineData("version.ini")]
        [InlineData("version.ini", "1.x")]
        [InlineData("version.doc", "1.2")]
        [InlineData("version.ini", "1.2", "--company")]
        [InlineData("version.ini", "1.2", "--owner", "Acme")]
        public void RefusesBadInput(string fileName, params string[] args)
        {
            string path = Path.Combine(m_folder, fileName);
            Assert.Equal(1, Main(path, args));
            // Main refuses all of these before File.WriteAllText, so no file may appear.
            Assert.False(File.Exists(path));
        }
    }
}
