/*
 * Shows a modal window with an exception's full text, titled with the application name, version
 * and license type. When the caller says an update is available, it adds an Update button whose
 * click raises UserTriggeredUpdate. The title is built once at construction, and Show blocks until
 * the window is closed.
 */
using System;
using System.Windows.Forms;

using AlbeLix.Enums;
using CalviRa;

namespace DradeRia
{
    public class BugReportManager
    {
        string title;

        public event EventHandler UserTriggeredUpdate;

        public BugReportManager(string applicationName, float applicationVersion, LicenseTypeEnum programLicenseType, LanguageInfo languageInfo)
        {
            // For ("Example", 1.0f, Free) this gives "Example 1 Free".
            title = applicationName + " " + applicationVersion + " " + programLicenseType;
        }

        public void Show(Exception ex, bool updateAvailable)
        {
            Form form = new Form { Text = title };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Text = ex.ToString() });
            if (updateAvailable)
            {
                Button button = new Button { Text = "Update", Dock = DockStyle.Bottom };
                button.Click += (sender, e) => UserTriggeredUpdate(this, EventArgs.Empty);
                form.Controls.Add(button);
            }
            form.ShowDialog();
        }
    }
}
