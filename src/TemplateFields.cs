namespace seltevik.build.tools
{
    using System;

    /// <summary>
    /// The values written by every template
    /// </summary>
    internal class TemplateFields
    {
        private readonly Version m_version;
        private readonly Guid m_versionGuid = Guid.NewGuid();

        internal TemplateFields(Version version)
        {
            // build and revision are -1 when not given: the templates write all four parts
            m_version = new Version(version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0));
            CompanyName = string.Empty;
            ProductName = string.Empty;
            LegalCopyright = string.Empty;
        }

        public string CompanyName { get; set; }

        public string ProductName { get; set; }

        public string LegalCopyright { get; set; }

        public Version Version
        {
            get { return m_version; }
        }

        public string VersionString
        {
            get { return m_version.ToString(4); }
        }

        public Guid VersionGuid
        {
            get { return m_versionGuid; }
        }
    }
}
