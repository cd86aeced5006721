/*
 * Loads the executable's configuration into config before running Form_Main, and reads the
 * database file name from its DBFileName app setting.
 */
using System;
using System.Windows.Forms;
using System.Configuration;

namespace ZKBak
{
    static class Program
    {
        public static Database myDB = new Database();

        public static System.Configuration.Configuration config;

        public static string Key_DBFileName = "DBFileName";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
        }

        public static string GetSetDBFileName()
        {
            // config is set in Main, so this works only after startup; a missing key returns an
            // empty string.
            if (config.AppSettings.Settings[Key_DBFileName] != null)
            {
                return config.AppSettings.Settings[Key_DBFileName].Value;
            }
            return "";
        }
    }
}
