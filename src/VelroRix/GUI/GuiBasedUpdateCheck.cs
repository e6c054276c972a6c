using System.Windows.Forms;

using CalviRa;

namespace VelroRix.GUI
{
    public class GuiBasedUpdateCheck : Form
    {
        public GuiBasedUpdateCheck(ManualUpdateCheck updateCheck, LanguageInfo languageInfo)
        {
            Text = "Update";
            updateCheck.DownloadUpdateInfo();
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = updateCheck.HasMajorUpdate() || updateCheck.HasSettingsUpdate() ? "Update available." : "No update available." });
        }
    }
}
