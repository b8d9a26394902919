namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Progress of a running action, as the module reports it.
    /// </summary>
    public sealed class ProgressReport
    {
        /// <summary>
        /// Code of the current activity.
        /// </summary>
        private readonly int activityCode;

        /// <summary>
        /// Name of the current activity.
        /// </summary>
        private readonly string activityName;

        /// <summary>
        /// Progress of the current activity in percent.
        /// </summary>
        private readonly int activityProgress;

        /// <summary>
        /// Progress of the whole action in percent.
        /// </summary>
        private readonly int totalActionProgress;

        /// <summary>
        /// True if the action can be cancelled in its current state.
        /// </summary>
        private readonly bool actionStateCancelable;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressReport"/> class for an action
        /// that cannot be cancelled in its current state.
        /// </summary>
        /// <param name="activityCode">Code of the current activity.</param>
        /// <param name="activityName">Name of the current activity.</param>
        /// <param name="activityProgress">Progress of the current activity in percent.</param>
        /// <param name="totalActionProgress">Progress of the whole action in percent.</param>
        public ProgressReport(int activityCode, string activityName, int activityProgress, int totalActionProgress)
            : this(activityCode, activityName, activityProgress, totalActionProgress, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressReport"/> class.
        /// </summary>
        /// <param name="activityCode">Code of the current activity.</param>
        /// <param name="activityName">Name of the current activity.</param>
        /// <param name="activityProgress">Progress of the current activity in percent.</param>
        /// <param name="totalActionProgress">Progress of the whole action in percent.</param>
        /// <param name="actionStateCancelable">True if the action can be cancelled in its
        /// current state.</param>
        public ProgressReport(
            int activityCode,
            string activityName,
            int activityProgress,
            int totalActionProgress,
            bool actionStateCancelable)
        {
            this.activityCode = activityCode;
            this.activityName = activityName;
            this.activityProgress = activityProgress;
            this.totalActionProgress = totalActionProgress;
            this.actionStateCancelable = actionStateCancelable;
        }

        /// <summary>
        /// Gets the code of the current activity.
        /// </summary>
        public int ActivityCode
        {
            get { return this.activityCode; }
        }

        /// <summary>
        /// Gets the name of the current activity.
        /// </summary>
        public string ActivityName
        {
            get { return this.activityName; }
        }

        /// <summary>
        /// Gets the progress of the current activity in percent.
        /// </summary>
        public int ActivityProgress
        {
            get { return this.activityProgress; }
        }

        /// <summary>
        /// Gets the progress of the whole action in percent.
        /// </summary>
        public int TotalActionProgress
        {
            get { return this.totalActionProgress; }
        }

        /// <summary>
        /// Gets whether the action can be cancelled in its current state.
        /// </summary>
        public bool ActionStateCancelable
        {
            get { return this.actionStateCancelable; }
        }

        /// <summary>
        /// Returns a textual representation of the progress report.
        /// </summary>
        /// <returns>String that represents the progress report.</returns>
        public override string ToString()
        {
            return string.Format(
                "Activity: {0} ({1}), Activity progress: {2}%, Total progress: {3}%, Cancelable: {4}",
                this.activityName,
                this.activityCode,
                this.activityProgress,
                this.totalActionProgress,
                this.actionStateCancelable);
        }
    }
}
