/*
 * Checks for updates by downloading text made of key=value lines from the URL stored under the
 * settings key "UpdateUrl". It compares the published "Version" with the program version and the
 * published "SettingsVersion" with the stored one. DownloadUpdateInfo must run before either
 * comparison, because both parse the most recently downloaded text; IsUpdateServiceAvailable runs
 * that download itself.
 */
using System.Net;
using System.Xml;

using AlbeLix.Enums;
using CalviRa;
using ZenviRio;

namespace VelroRix
{
    public class ManualUpdateCheck
    {
        float programVersion;
        SettingsKeeper settingsKeeper;
        string updateInfo;

        public ManualUpdateCheck(string applicationName, float applicationVersion, LicenseTypeEnum programLicenseType, LanguageInfo languageInfo, SettingsKeeper settingsKeeper)
        {
            programVersion = applicationVersion;
            this.settingsKeeper = settingsKeeper;
        }

        public bool IsUpdateServiceAvailable()
        {
            try
            {
                DownloadUpdateInfo();
                return true;
            }
            catch (WebException)
            {
                // Only WebException counts as the service being unavailable; any other exception
                // reaches the caller.
                return false;
            }
        }

        public void DownloadUpdateInfo()
        {
            updateInfo = new WebClient().DownloadString(settingsKeeper["UpdateUrl"]);
        }

        public bool HasMajorUpdate()
        {
            return PublishedVersion("Version") > programVersion;
        }

        public bool HasSettingsUpdate()
        {
            return PublishedVersion("SettingsVersion") > XmlConvert.ToSingle(settingsKeeper["SettingsVersion"]);
        }

        float PublishedVersion(string key)
        {
            // Lines are split on '\n' and the key must match exactly. For "Version=1.5", 1.5 > 1
            // reports an update; a missing key gives 0.
            foreach (string line in updateInfo.Split('\n'))
                if (line.Split('=')[0] == key)
                    return XmlConvert.ToSingle(line.Split('=')[1]);
            return 0;
        }
    }
}
