/*
 * Initializes UpdateBugReporter with the first argument as update URL and settings version "1",
 * then reports the second argument as a bug.
 */
using AlbeLix.Enums;
using CalviRa;
using LannoVel;
using ZenviRio;

class Example
{
    static void Main(string[] args)
    {
        UpdateBugReporter.InitBugReportManager("Example", 1.0f, LicenseTypeEnum.Free, new LanguageInfo(), new SettingsKeeper { { "UpdateUrl", args[0] }, { "SettingsVersion", "1" } });
        UpdateBugReporter.ReportBug(args[1]);
    }
}
