using System.Configuration;

namespace CMS.Properties
{
    /// <summary>
    /// The program's settings. DBX is the same "DBX" connection string that the rest of the code
    /// reads through ConfigurationManager.
    /// </summary>
    internal sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        public string DBX
        {
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }
    }
}
