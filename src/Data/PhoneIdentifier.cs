namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Identifies a single phone by its IMEI, ESN and MEID numbers. Numbers the phone does not
    /// have are empty or null.
    /// </summary>
    public sealed class PhoneIdentifier
    {
        /// <summary>
        /// IMEI number.
        /// </summary>
        private readonly string imeiNumber;

        /// <summary>
        /// ESN number.
        /// </summary>
        private readonly string esnNumber;

        /// <summary>
        /// MEID number.
        /// </summary>
        private readonly string meId;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneIdentifier"/> class.
        /// </summary>
        /// <param name="imeiNumber">IMEI number.</param>
        /// <param name="esnNumber">ESN number.</param>
        /// <param name="meId">MEID number.</param>
        public PhoneIdentifier(string imeiNumber, string esnNumber, string meId)
        {
            this.imeiNumber = imeiNumber;
            this.esnNumber = esnNumber;
            this.meId = meId;
        }

        /// <summary>
        /// Gets the IMEI number.
        /// </summary>
        public string ImeiNumber
        {
            get { return this.imeiNumber; }
        }

        /// <summary>
        /// Gets the ESN number.
        /// </summary>
        public string EsnNumber
        {
            get { return this.esnNumber; }
        }

        /// <summary>
        /// Gets the MEID number.
        /// </summary>
        public string MeId
        {
            get { return this.meId; }
        }

        /// <summary>
        /// Returns a textual representation of the phone identifier.
        /// </summary>
        /// <returns>String that represents the phone identifier.</returns>
        public override string ToString()
        {
            return string.Format("IMEI: {0}, ESN: {1}, MEID: {2}", this.imeiNumber, this.esnNumber, this.meId);
        }
    }
}
