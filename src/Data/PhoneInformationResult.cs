using System;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The result of reading phone information.
    /// </summary>
    public sealed class PhoneInformationResult
    {
        /// <summary>
        /// Information read from the phone.
        /// </summary>
        private readonly PhoneInformation phoneInformation;

        /// <summary>
        /// Firmware update information, or null when it was not asked for.
        /// </summary>
        private readonly UpdateInformation updateInformation;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneInformationResult"/> class.
        /// </summary>
        /// <param name="phoneInformation">Information read from the phone.</param>
        /// <param name="updateInformation">Firmware update information, or null when it was not
        /// asked for.</param>
        public PhoneInformationResult(PhoneInformation phoneInformation, UpdateInformation updateInformation)
        {
            this.phoneInformation = phoneInformation;
            this.updateInformation = updateInformation;
        }

        /// <summary>
        /// Gets the information read from the phone.
        /// </summary>
        public PhoneInformation PhoneInformation
        {
            get { return this.phoneInformation; }
        }

        /// <summary>
        /// Gets the firmware update information, or null when it was not asked for.
        /// </summary>
        public UpdateInformation UpdateInformation
        {
            get { return this.updateInformation; }
        }

        /// <summary>
        /// Returns a textual representation of the result.
        /// </summary>
        /// <returns>String that represents the result.</returns>
        public override string ToString()
        {
            return string.Format(
                "Phone information:{0}{1}{0}Update information:{0}{2}",
                Environment.NewLine,
                this.phoneInformation,
                this.updateInformation == null ? "(not included)" : this.updateInformation.ToString());
        }
    }
}
