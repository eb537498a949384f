namespace TaskScheduler
{
    /// <summary>
    /// Thin wrapper that owns one TaskList and routes the target computer through it, so the list
    /// and the scheduler always agree on which machine they address.
    /// </summary>
    public class Scheduler
    {
        private readonly TaskList tasks;

        /// <summary>
        /// Initializes a new instance of the <see cref="Scheduler"/> class.
        /// </summary>
        public Scheduler()
        {
            this.tasks = new TaskList();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Scheduler"/> class.
        /// </summary>
        /// <param name="computer">The computer.</param>
        public Scheduler(string computer)
        {
            this.tasks = new TaskList();
            // Set after the list exists because the property writes straight into the list;
            // swapping these lines would dereference a null field.
            this.TargetComputer = computer;
        }

        /// <summary>
        /// Gets or sets the target computer.
        /// </summary>
        /// <value>The target computer.</value>
        public string TargetComputer
        {
            get
            {
                return this.tasks.TargetComputer;
            }

            set
            {
                this.tasks.TargetComputer = value;
            }
        }

        /// <summary>
        /// Gets the tasks.
        /// </summary>
        /// <value>The tasks.</value>
        public TaskList Tasks
        {
            get
            {
                return this.tasks;
            }
        }
    }
}
