// Stand-in for the Welririx framework: the application's settings.
namespace Welririx.Core.Configuration
{
    #region Using Directives
    using System.IO;
    using System.Web;
    using System.Xml.Linq;
    #endregion

    /// <summary>
    /// The application's settings.
    /// </summary>
    public static class ServerApplication
    {
        private static readonly string m_sStringsPath = Path.Combine(HttpRuntime.AppDomainAppPath, "Strings.xml");

        /// <summary>
        /// The enumerations' settings.
        /// </summary>
        public static readonly EnumerationsConfig EnumerationsConfig = new EnumerationsConfig();

        /// <summary>
        /// The string table, Strings.xml in the site's root; null when the site has none.
        /// </summary>
        public static readonly XDocument Strings = File.Exists(m_sStringsPath) ? XDocument.Load(m_sStringsPath) : null;
    }
}
