/*
 * Tests drive UpdateBugReporter through real WinForms dialogs. On each tick, a timer running in
 * the modal message loop takes the newest open form, records the text of its first control, clicks
 * its last control if that control is a button, and closes the form. The recorded texts, each
 * followed by "|", show which windows appeared and in what order.
 */
using System.Windows.Forms;

using AlbeLix.Enums;
using CalviRa;
using LannoVel;
using Xunit;
using ZenviRio;

public class UpdateBugReporterTests
{
    static string Report(string updateUrl, params string[] messages)
    {
        UpdateBugReporter.InitBugReportManager("Test", 1, LicenseTypeEnum.Free, new LanguageInfo(), new SettingsKeeper { { "UpdateUrl", updateUrl }, { "SettingsVersion", "1" } });
        string seen = "";
        Timer timer = new Timer { Enabled = true };
        timer.Tick += (sender, e) =>
        {
            Form form = Application.OpenForms[Application.OpenForms.Count - 1];
            seen += form.Controls[0].Text + "|";
            form.BeginInvoke((MethodInvoker)delegate
            {
                (form.Controls[form.Controls.Count - 1] as Button)?.PerformClick();
                form.Close();
            });
        };
        foreach (string message in messages)
            UpdateBugReporter.ReportBug(message);
        timer.Dispose();
        return seen;
    }

    [Fact]
    public void ReportWithoutUpdateService()
    {
        Assert.Equal("System.Exception: Disk full|", Report("nowhere", "Disk full"));
    }

    [Fact]
    public void UpdateOfferedOncePerInit()
    {
        // Expected order: report A, then the update window opened by clicking Update, then report
        // B with no update step.
        Assert.Equal("System.Exception: A|Update available.|System.Exception: B|", Report("../../../../stubs/update.txt", "A", "B"));
    }
}
