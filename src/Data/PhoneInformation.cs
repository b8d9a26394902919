using System;
using System.Drawing;
using System.Text;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Information read from a connected phone.
    /// </summary>
    public sealed class PhoneInformation
    {
        /// <summary>
        /// Model name.
        /// </summary>
        private string modelName;

        /// <summary>
        /// Serial number.
        /// </summary>
        private string serialNumber;

        /// <summary>
        /// Hardware id.
        /// </summary>
        private string hardwareId;

        /// <summary>
        /// Identifiers of the phone.
        /// </summary>
        private PhoneIdentifier phoneId;

        /// <summary>
        /// Firmware version of the phone.
        /// </summary>
        private FirmwareVersion firmwareVersion;

        /// <summary>
        /// Image of the model.
        /// </summary>
        private Image modelImage;

        /// <summary>
        /// Parts of the user data that can be backed up on their own.
        /// </summary>
        private PartialBackupOption[] partialBackupOptions;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneInformation"/> class; the library
        /// fills in the properties.
        /// </summary>
        internal PhoneInformation()
        {
        }

        /// <summary>
        /// Gets the model name.
        /// </summary>
        public string ModelName
        {
            get { return this.modelName; }
            internal set { this.modelName = value; }
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        public string SerialNumber
        {
            get { return this.serialNumber; }
            internal set { this.serialNumber = value; }
        }

        /// <summary>
        /// Gets the hardware id.
        /// </summary>
        public string HardwareId
        {
            get { return this.hardwareId; }
            internal set { this.hardwareId = value; }
        }

        /// <summary>
        /// Gets the identifiers of the phone; the phone features take them to address the phone.
        /// </summary>
        public PhoneIdentifier PhoneId
        {
            get { return this.phoneId; }
            internal set { this.phoneId = value; }
        }

        /// <summary>
        /// Gets the firmware version of the phone.
        /// </summary>
        public FirmwareVersion FirmwareVersion
        {
            get { return this.firmwareVersion; }
            internal set { this.firmwareVersion = value; }
        }

        /// <summary>
        /// Gets the image of the model.
        /// </summary>
        public Image ModelImage
        {
            get { return this.modelImage; }
            internal set { this.modelImage = value; }
        }

        /// <summary>
        /// Gets the parts of the user data that can be backed up on their own.
        /// </summary>
        /// <remarks>
        /// The array itself is returned, not a copy: the library fills it in place after
        /// setting it.
        /// </remarks>
        public PartialBackupOption[] PartialBackupOptions
        {
            get { return this.partialBackupOptions; }
            internal set { this.partialBackupOptions = value; }
        }

        /// <summary>
        /// Returns a textual representation of the phone information.
        /// </summary>
        /// <returns>String that represents the phone information.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(
                "Model: {0}, Serial number: {1}, Hardware Id: {2}",
                this.modelName,
                this.serialNumber,
                this.hardwareId);
            sb.Append(Environment.NewLine).Append(this.phoneId);
            sb.Append(Environment.NewLine).Append(this.firmwareVersion);
            if (this.modelImage != null)
            {
                sb.Append(Environment.NewLine).AppendFormat("Model image: {0}", this.modelImage.Size);
            }

            if (this.partialBackupOptions != null)
            {
                foreach (PartialBackupOption option in this.partialBackupOptions)
                {
                    sb.Append(Environment.NewLine).Append(option);
                }
            }

            return sb.ToString();
        }
    }
}
