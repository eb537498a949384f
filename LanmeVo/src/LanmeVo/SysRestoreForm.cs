/*
 * Shows a small fixed dialog with a status label and, once the dialog is on screen, creates a
 * restore point through SystemRestore.Create and then closes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Restorer;

namespace LanmeVo
{
    /// <summary>
    /// Shown before a repair: creates a system restore point and closes. A failure is logged
    /// and the repair goes on.
    /// </summary>
    public class SysRestoreForm : Form
    {
        public SysRestoreForm()
        {
            Text = "LanmeVo";
            ClientSize = new Size(300, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            Label label = new Label();
            label.Text = "Creating a system restore point...";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
            Shown += new EventHandler(SysRestoreForm_Shown);
        }

        private void SysRestoreForm_Shown(object sender, EventArgs e)
        {
            // The restore call blocks the UI thread, so the label is painted before it starts.
            Refresh();
            try
            {
                if (!SystemRestore.Create("LanmeVo registry repair"))
                    Logger.Logger.Log("System restore point was not created");
            }
            catch (Exception ex)
            {
                Logger.Logger.Log(ex);
            }
            // Close runs on every path: after success, after a false return and after an
            // exception.
            Close();
        }
    }
}
