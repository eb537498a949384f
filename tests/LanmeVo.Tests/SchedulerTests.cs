/*
 * Drives the schedule window end to end: it starts with nothing scheduled, picks a weekly 21:30
 * run and saves it, checks both the window's task text and the system task list, then removes the
 * task and expects the empty message again.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Job 7: "Manage schedule" saves, shows and removes the scheduled scan through TaskList and
    /// schtasks.
    /// </summary>
    public class SchedulerTests
    {
        [Fact]
        public void ManageScheduleSavesShowsAndRemovesTheScheduledScan()
        {
            Host.Ready();
            wndScheduler window = new wndScheduler();
            window.Show();
            TextBox task = (TextBox)Host.Field(window, "txtTask");
            Assert.Equal("No scan is scheduled.", task.Text);
            ((ComboBox)Host.Field(window, "cbFrequency")).SelectedItem = "WEEKLY";
            ((DateTimePicker)Host.Field(window, "dtpTime")).Value = new System.DateTime(2026, 1, 1, 21, 30, 0);

            Host.Click(window.Controls.OfType<Button>().Single(b => b.Text == "Save"));
            Assert.Contains("WEEKLY", task.Text);
            Assert.Contains("21:30", task.Text);
            // The task list, queried by the task's name, must show the program's own executable
            // path followed by /scan as the task to run.
            Assert.Contains("Task To Run:   \"" + Application.ExecutablePath + "\" /scan", new TaskScheduler.Scheduler().Tasks.Query("LanmeVo Scan"));

            Host.Click(window.Controls.OfType<Button>().Single(b => b.Text == "Remove"));
            Assert.Equal("No scan is scheduled.", task.Text);
            window.Close();
        }
    }
}
