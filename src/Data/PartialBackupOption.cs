namespace Nokia.Omsi.Data
{
    /// <summary>
    /// A part of the user data that can be backed up on its own.
    /// </summary>
    public sealed class PartialBackupOption
    {
        /// <summary>
        /// Id of the option.
        /// </summary>
        private readonly string optionId;

        /// <summary>
        /// True if the option is selected by default.
        /// </summary>
        private readonly bool isDefault;

        /// <summary>
        /// Description of the option.
        /// </summary>
        private readonly string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="PartialBackupOption"/> class.
        /// </summary>
        /// <param name="optionId">Id of the option.</param>
        /// <param name="isDefault">True if the option is selected by default.</param>
        /// <param name="description">Description of the option.</param>
        public PartialBackupOption(string optionId, bool isDefault, string description)
        {
            this.optionId = optionId;
            this.isDefault = isDefault;
            this.description = description;
        }

        /// <summary>
        /// Gets the id of the option; it is what a partial backup takes.
        /// </summary>
        public string OptionId
        {
            get { return this.optionId; }
        }

        /// <summary>
        /// Gets whether the option is selected by default.
        /// </summary>
        public bool IsDefault
        {
            get { return this.isDefault; }
        }

        /// <summary>
        /// Gets the description of the option.
        /// </summary>
        public string Description
        {
            get { return this.description; }
        }

        /// <summary>
        /// Returns a textual representation of the option.
        /// </summary>
        /// <returns>String that represents the option.</returns>
        public override string ToString()
        {
            return string.Format("Option Id: {0}, Default: {1}, Description: {2}", this.optionId, this.isDefault, this.description);
        }
    }
}
