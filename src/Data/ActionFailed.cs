namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The failure of an action, as the module reports it.
    /// </summary>
    public sealed class ActionFailed
    {
        /// <summary>
        /// Result code of the failure.
        /// </summary>
        private readonly int resultCode;

        /// <summary>
        /// Description of the failure.
        /// </summary>
        private readonly string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionFailed"/> class.
        /// </summary>
        /// <param name="resultCode">Result code of the failure.</param>
        /// <param name="description">Description of the failure.</param>
        public ActionFailed(int resultCode, string description)
        {
            this.resultCode = resultCode;
            this.description = description;
        }

        /// <summary>
        /// Gets the result code of the failure.
        /// </summary>
        public int ResultCode
        {
            get { return this.resultCode; }
        }

        /// <summary>
        /// Gets the description of the failure.
        /// </summary>
        public string Description
        {
            get { return this.description; }
        }

        /// <summary>
        /// Returns a textual representation of the failure.
        /// </summary>
        /// <returns>String that represents the failure.</returns>
        public override string ToString()
        {
            return string.Format("Result code: {0}, Description: {1}", this.resultCode, this.description);
        }
    }
}
