using System;
using System.Runtime.Serialization;

namespace Nokia.Omsi
{
    /// <summary>
    /// The exception thrown when a request could not be delivered to the module.
    /// </summary>
    [Serializable]
    public class CommunicationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationException"/> class.
        /// </summary>
        public CommunicationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public CommunicationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public CommunicationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationException"/> class from
        /// serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected CommunicationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
