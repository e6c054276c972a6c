/*
 * Window that downloads update info as it is built and says whether the published program or
 * settings version is newer than the local one.
 */
using System.Windows.Forms;

using CalviRa;

namespace VelroRix.GUI
{
    public class GuiBasedUpdateCheck : Form
    {
        public GuiBasedUpdateCheck(ManualUpdateCheck check, LanguageInfo languageInfo)
        {
            Text = "Update";
            check.DownloadUpdateInfo();
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = check.HasMajorUpdate() || check.HasSettingsUpdate() ? "Update available." : "No update available." });
        }
    }
}
