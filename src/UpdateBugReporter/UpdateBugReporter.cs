using System;

using DradeRia;
using AlbeLix.Enums;
using CalviRa;
using ZenviRio;
using VelroRix;
using VelroRix.GUI;

namespace LannoVel
{
    public class UpdateBugReporter
    {
        static BugReportManager manager;
        static string appName;
        static float appVersion;
        static LicenseTypeEnum appLicense;
        static LanguageInfo appLanguage;
        static SettingsKeeper appSk;

        static bool PerformUpdateCheck { get; set; }


        public static BugReportManager bugReportManager
        {
            get
            {
                return manager;
            }
        }

        public static void InitBugReportManager(string applicationName, float applicationVersion, LicenseTypeEnum programLicenseType, LanguageInfo languageInfo, SettingsKeeper settingsKeeper)
        {
            appName = applicationName;
            appVersion = applicationVersion;
            appLicense = programLicenseType;
            appLanguage = languageInfo;
            appSk = settingsKeeper;
            // Only the first call creates the manager and subscribes PerformUpdate, so later calls
            // never add a second handler, but the manager keeps the first call's name, version,
            // license and language.
            if (manager == null)
            {
                manager = new BugReportManager(applicationName, applicationVersion, programLicenseType, languageInfo);
                manager.UserTriggeredUpdate += PerformUpdate;
            }

            // Each init re-arms exactly one update check for the next bug report.
            PerformUpdateCheck = true;
        }

        static void PerformUpdate(object sender, EventArgs e)
        {
            try
            {
                ManualUpdateCheck check = new ManualUpdateCheck(appName, appVersion, appLicense, appLanguage, appSk);
                new GuiBasedUpdateCheck(check, appLanguage) { StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen }.ShowDialog();
            }
            catch (Exception ex)
            {
                // Passes false so an error in the update dialog is reported without starting
                // another update check.
                manager.Show(ex, false);
            }
        }

        /// <summary>
        /// Checks for update and show window to report error.
        /// </summary>
        public static void ReportBug(Exception ex)
        {            
            // InitBugReportManager must run first, otherwise manager is null here.
            manager.Show(ex, UpdateAvailable());
        }

        /// <summary>
        /// Checks for update and show window to report error.
        /// </summary>
        public static void ReportBug(string message)
        {
            ReportBug(new Exception(message));
        }

        static bool UpdateAvailable()
        {
            //perfom check after update was cheeked, but before bug report was shown.
            //the updated package was allready cheked in Global.cs. This check is for
            //the occasion, when the update is published during the run of the program.
            if (PerformUpdateCheck)
                PerformUpdateCheck = false;
            else
                return false;

            try
            {
                ManualUpdateCheck check = new ManualUpdateCheck(appName, appVersion, appLicense, appLanguage, appSk);
                
                if (!check.IsUpdateServiceAvailable())
                    return false;

                check.DownloadUpdateInfo();
                return check.HasMajorUpdate() || check.HasSettingsUpdate();
            }
            catch
            {
                return false;
            }
        }
    }
}
