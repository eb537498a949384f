/*
 * Builds its controls in code and keeps one named task in step with them; the constructor and
 * every button press end by querying that task and showing its text. Save creates the task from
 * the chosen frequency and an HH:mm time, with a command that quotes the executable path, and
 * Remove deletes the task. Both go through the one TaskList taken from a new Scheduler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeVo
{
    /// <summary>
    /// "Manage schedule": shows the scheduled scan and saves one (frequency and time) or removes
    /// it. The task runs LanmeVo with /scan.
    /// </summary>
    public class wndScheduler : Form
    {
        /// <summary>
        /// Query, Create and Delete all use this name, so all three act on the same task.
        /// </summary>
        private const string TASK = "LanmeVo Scan";
        private TaskScheduler.TaskList tasks = new TaskScheduler.Scheduler().Tasks;
        private TextBox txtTask = new TextBox();
        private ComboBox cbFrequency = new ComboBox();
        private DateTimePicker dtpTime = new DateTimePicker();

        public wndScheduler()
        {
            Text = "Manage schedule";
            ClientSize = new Size(360, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            txtTask.Multiline = true;
            txtTask.ReadOnly = true;
            txtTask.Bounds = new Rectangle(10, 10, 340, 110);
            cbFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFrequency.Items.AddRange(new object[] { "DAILY", "WEEKLY", "MONTHLY" });
            cbFrequency.SelectedIndex = 0;
            cbFrequency.Bounds = new Rectangle(10, 130, 120, 21);
            dtpTime.Format = DateTimePickerFormat.Custom;
            // Only hours and minutes are shown and spun, and the value is only ever read through
            // ToString("HH:mm"), so its date part is never used.
            dtpTime.CustomFormat = "HH:mm";
            dtpTime.ShowUpDown = true;
            dtpTime.Bounds = new Rectangle(140, 130, 80, 21);
            Button btnSave = new Button();
            btnSave.Text = "Save";
            btnSave.Location = new Point(10, 165);
            btnSave.Click += new EventHandler(btnSave_Click);
            Button btnRemove = new Button();
            btnRemove.Text = "Remove";
            btnRemove.Location = new Point(95, 165);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Location = new Point(275, 165);
            btnClose.DialogResult = DialogResult.Cancel;
            // With this button set as CancelButton, Esc closes the dialog as well.
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { txtTask, cbFrequency, dtpTime, btnSave, btnRemove, btnClose });
            showTask();
        }

        private void showTask()
        {
            string task = tasks.Query(TASK);
            // A blank or whitespace-only answer from Query is shown as no scan.
            txtTask.Text = task.Trim() == "" ? "No scan is scheduled." : task;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The quotes keep an executable path that contains spaces as one argument, with /scan
            // following it.
            tasks.Create(TASK, (string)cbFrequency.SelectedItem, dtpTime.Value.ToString("HH:mm"), "\"" + Application.ExecutablePath + "\" /scan");
            showTask();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            tasks.Delete(TASK);
            showTask();
        }
    }
}
