using System;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Describes a phone model the module supports.
    /// </summary>
    public sealed class PhoneModelInformation
    {
        /// <summary>
        /// Model name.
        /// </summary>
        private readonly string modelName;

        /// <summary>
        /// Hardware needed to connect the phone.
        /// </summary>
        private readonly string connectionHardware;

        /// <summary>
        /// Functions supported for the model.
        /// </summary>
        private readonly FunctionSupport supportedFunctions;

        /// <summary>
        /// Image file of the model, or null.
        /// </summary>
        private readonly byte[] modelImage;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneModelInformation"/> class.
        /// </summary>
        /// <param name="modelName">Model name.</param>
        /// <param name="connectionHardware">Hardware needed to connect the phone.</param>
        /// <param name="supportedFunctions">Functions supported for the model.</param>
        /// <param name="modelImage">Bytes of an image file of the model, or null.</param>
        public PhoneModelInformation(
            string modelName,
            string connectionHardware,
            FunctionSupport supportedFunctions,
            byte[] modelImage)
        {
            this.modelName = modelName;
            this.connectionHardware = connectionHardware;
            this.supportedFunctions = supportedFunctions;
            // Copied in so that later changes to the caller's array do not reach this object.
            this.modelImage = modelImage == null ? null : (byte[])modelImage.Clone();
        }

        /// <summary>
        /// Gets the model name.
        /// </summary>
        public string ModelName
        {
            get { return this.modelName; }
        }

        /// <summary>
        /// Gets the hardware needed to connect the phone.
        /// </summary>
        public string ConnectionHardware
        {
            get { return this.connectionHardware; }
        }

        /// <summary>
        /// Gets the functions supported for the model.
        /// </summary>
        public FunctionSupport SupportedFunctions
        {
            get { return this.supportedFunctions; }
        }

        /// <summary>
        /// Gets a copy of the bytes of the model's image file, or null when there is none.
        /// </summary>
        public byte[] ModelImage
        {
            get { return this.modelImage == null ? null : (byte[])this.modelImage.Clone(); }
        }
    }
}
