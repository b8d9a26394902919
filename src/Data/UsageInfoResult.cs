namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Usage information read from a phone.
    /// </summary>
    public sealed class UsageInfoResult
    {
        /// <summary>
        /// Talk time in minutes.
        /// </summary>
        private readonly int talkTime;

        /// <summary>
        /// Operation time in minutes.
        /// </summary>
        private readonly int operationTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="UsageInfoResult"/> class.
        /// </summary>
        /// <param name="talkTime">Talk time in minutes.</param>
        /// <param name="operationTime">Operation time in minutes.</param>
        public UsageInfoResult(int talkTime, int operationTime)
        {
            this.talkTime = talkTime;
            this.operationTime = operationTime;
        }

        /// <summary>
        /// Gets the talk time of the phone in minutes.
        /// </summary>
        public int TalkTime
        {
            get { return this.talkTime; }
        }

        /// <summary>
        /// Gets the operation time of the phone in minutes.
        /// </summary>
        public int OperationTime
        {
            get { return this.operationTime; }
        }

        /// <summary>
        /// Returns a textual representation of the usage information.
        /// </summary>
        /// <returns>String that represents the usage information.</returns>
        public override string ToString()
        {
            return string.Format("Talk time: {0} min, Operation time: {1} min", this.talkTime, this.operationTime);
        }
    }
}
