/*
 * Starts the application. When the stored assembly version differs from the running one, user
 * settings are carried over and the new version is saved before Form1 runs. A settings file that
 * fails to load is deleted, and the app restarts.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RenameMe
{
    class Program
    {
        [STAThread]
        static void Main()
        {
            string assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            assemblyVersion.Remove(assemblyVersion.IndexOf(".", assemblyVersion.IndexOf(".") + 1));
            try
            {
                // Upgrade copies user settings saved by an earlier version. Ver is the value
                // Notification compares against the fetched version.
                if (Properties.Settings.Default.AssemblyVersion != assemblyVersion)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.AssemblyVersion = assemblyVersion;
                    Properties.Settings.Default.Ver = assemblyVersion;
                    Properties.Settings.Default.Save();
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            catch (Exception ex)
            {
                // A corrupt user.config shows up as a ConfigurationErrorsException, wrapped in
                // another one on .NET Framework and bare on Mono. The file is deleted and the app
                // restarts with default settings.
                var configError = ex.InnerException as ConfigurationErrorsException ?? ex as ConfigurationErrorsException;
                if (configError != null)
                {
                    MessageBox.Show(Properties.Resources.RestartAppForCorruptedSettingsFile, "RenameMe");
                    // Filename is the path of the settings file that failed to load.
                    string filepath = configError.Filename;
                    File.Delete(filepath);
                    Application.Restart();
                }
                else
                {
                    throw ex;
                }
            }

        }
    }
}
