using LanmeVo.BLL;

namespace TaskScheduler
{
    /// <summary>
    /// The scheduled tasks of TargetComputer (this machine when it is not set), reached through
    /// schtasks.exe, run hidden by LogSender.GetSilentOutput.
    /// </summary>
    public class TaskList
    {
        /// <summary>
        /// Gets or sets the computer whose tasks are listed; null or empty for this one.
        /// </summary>
        public string TargetComputer { get; set; }

        private string schtasks(string args)
        {
            if (!string.IsNullOrEmpty(TargetComputer))
            {
                args = "/S " + TargetComputer + " " + args;
            }
            return LogSender.GetSilentOutput("schtasks.exe", args);
        }

        /// <summary>
        /// Describes the task, or gives an empty string when there is no such task.
        /// </summary>
        public string Query(string name)
        {
            return schtasks("/Query /FO LIST /TN \"" + name + "\"");
        }

        /// <summary>
        /// Creates the task, or replaces it: command runs at time (HH:mm) on the schedule
        /// (DAILY, WEEKLY or MONTHLY).
        /// </summary>
        public void Create(string name, string schedule, string time, string command)
        {
            schtasks("/Create /F /TN \"" + name + "\" /SC " + schedule + " /ST " + time + " /TR \"" + command.Replace("\"", "\\\"") + "\"");
        }

        public void Delete(string name)
        {
            schtasks("/Delete /F /TN \"" + name + "\"");
        }
    }
}
