/*
 * Reads the site's host and port, the control service port and the update server address and path
 * from appSettings in the program's configuration file.
 */
using System.Configuration;

namespace ChildBrowser
{
    /// <summary>
    /// Адреса сайта, службы контроля и сервера обновлений из файла настроек программы.
    /// </summary>
    class SettingsBrowser
    {
        public string ServerDomain
        {
            // Each property reads the value on every call, and a key that is absent gives null.
            get { return ConfigurationManager.AppSettings["ServerDomain"]; }
        }

        public string MainPort
        {
            get { return ConfigurationManager.AppSettings["MainPort"]; }
        }

        public string ServicePort
        {
            get { return ConfigurationManager.AppSettings["ServicePort"]; }
        }

        public string ServerUpdate
        {
            get { return ConfigurationManager.AppSettings["ServerUpdate"]; }
        }

        public string PathUpdate
        {
            get { return ConfigurationManager.AppSettings["PathUpdate"]; }
        }
    }
}
