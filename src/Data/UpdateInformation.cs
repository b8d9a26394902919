using System;
using System.Collections.Generic;
using System.Text;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The firmware versions a phone can be updated to.
    /// </summary>
    public sealed class UpdateInformation
    {
        /// <summary>
        /// Firmware versions available.
        /// </summary>
        private readonly FirmwareVersion[] firmwareVersions;

        /// <summary>
        /// The version the module proposes, or null.
        /// </summary>
        private readonly FirmwareVersion defaultFirmwareVersion;

        /// <summary>
        /// True if a high level update is supported.
        /// </summary>
        private readonly bool highLevelUpdateSupported;

        /// <summary>
        /// How strongly an update is recommended.
        /// </summary>
        private readonly FirmwareUpdateRecommended firmwareUpdateRecommended;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateInformation"/> class.
        /// </summary>
        /// <param name="firmwareVersions">Firmware versions available.</param>
        /// <param name="defaultFirmwareVersion">The version the module proposes, or null.</param>
        /// <param name="highLevelUpdateSupported">True if a high level update is supported.</param>
        /// <param name="firmwareUpdateRecommended">How strongly an update is recommended.</param>
        public UpdateInformation(
            FirmwareVersion[] firmwareVersions,
            FirmwareVersion defaultFirmwareVersion,
            bool highLevelUpdateSupported,
            FirmwareUpdateRecommended firmwareUpdateRecommended)
        {
            if (firmwareVersions == null)
            {
                throw new ArgumentNullException("firmwareVersions");
            }

            // Copied in so that later changes to the caller's array do not reach this object.
            this.firmwareVersions = (FirmwareVersion[])firmwareVersions.Clone();
            this.defaultFirmwareVersion = defaultFirmwareVersion;
            this.highLevelUpdateSupported = highLevelUpdateSupported;
            this.firmwareUpdateRecommended = firmwareUpdateRecommended;
        }

        /// <summary>
        /// Gets a copy of the list of firmware versions available.
        /// </summary>
        public IList<FirmwareVersion> FirmwareVersions
        {
            get { return (FirmwareVersion[])this.firmwareVersions.Clone(); }
        }

        /// <summary>
        /// Gets the version the module proposes, or null; when set it is one of
        /// <see cref="FirmwareVersions"/>.
        /// </summary>
        public FirmwareVersion DefaultFirmwareVersion
        {
            get { return this.defaultFirmwareVersion; }
        }

        /// <summary>
        /// Gets whether a high level update is supported.
        /// </summary>
        public bool HighLevelUpdateSupported
        {
            get { return this.highLevelUpdateSupported; }
        }

        /// <summary>
        /// Gets how strongly an update is recommended.
        /// </summary>
        public FirmwareUpdateRecommended FirmwareUpdateRecommended
        {
            get { return this.firmwareUpdateRecommended; }
        }

        /// <summary>
        /// Returns a textual representation of the update information.
        /// </summary>
        /// <returns>String that represents the update information.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(
                "Update recommended: {0}, High level update supported: {1}",
                this.firmwareUpdateRecommended,
                this.highLevelUpdateSupported);
            sb.Append(Environment.NewLine).Append("Default: ").Append(this.defaultFirmwareVersion);
            foreach (FirmwareVersion firmwareVersion in this.firmwareVersions)
            {
                sb.Append(Environment.NewLine).Append(firmwareVersion);
            }

            return sb.ToString();
        }
    }
}
