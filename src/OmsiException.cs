using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Nokia.Omsi.Data;

namespace Nokia.Omsi
{
    /// <summary>
    /// The exception thrown when the module reports that an action failed.
    /// </summary>
    [Serializable]
    public class OmsiException : Exception
    {
        /// <summary>
        /// Serialization name of the result code.
        /// </summary>
        private const string ResultCodeName = "ResultCode";

        /// <summary>
        /// Serialization name of the user interaction description.
        /// </summary>
        private const string UserInteractionDescriptionName = "UserInteractionDescription";

        /// <summary>
        /// Result code reported by the module.
        /// </summary>
        private readonly int resultCode;

        /// <summary>
        /// Title of the user interaction that was answered automatically during the action.
        /// </summary>
        private readonly string userInteractionDescription;

        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiException"/> class.
        /// </summary>
        public OmsiException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public OmsiException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public OmsiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiException"/> class for an action the
        /// module reported as failed.
        /// </summary>
        /// <param name="actionFailed">The failure reported by the module.</param>
        /// <param name="userInteractionDescription">Title of the user interaction that was
        /// answered automatically during the action, or null when there was none.</param>
        internal OmsiException(ActionFailed actionFailed, string userInteractionDescription)
            : base(GetMessage(actionFailed, userInteractionDescription))
        {
            this.resultCode = actionFailed.ResultCode;
            this.userInteractionDescription = userInteractionDescription;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiException"/> class from serialized
        /// data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The source of the serialized data.</param>
        protected OmsiException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.resultCode = info.GetInt32(ResultCodeName);
            this.userInteractionDescription = info.GetString(UserInteractionDescriptionName);
        }

        /// <summary>
        /// Gets the result code reported by the module.
        /// </summary>
        public int ResultCode
        {
            get { return this.resultCode; }
        }

        /// <summary>
        /// Gets the title of the user interaction that was answered automatically during the
        /// action, or null when there was none.
        /// </summary>
        public string UserInteractionDescription
        {
            get { return this.userInteractionDescription; }
        }

        /// <summary>
        /// Stores the exception data, including the result code and the user interaction
        /// description, for serialization.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The destination of the serialized data.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(ResultCodeName, this.resultCode);
            info.AddValue(UserInteractionDescriptionName, this.userInteractionDescription);
        }

        /// <summary>
        /// Builds the message of a failed action: its description, followed by the title of the
        /// automatically answered user interaction when there was one.
        /// </summary>
        /// <param name="actionFailed">The failure reported by the module.</param>
        /// <param name="userInteractionDescription">Title of the user interaction, or null.</param>
        /// <returns>The exception message.</returns>
        private static string GetMessage(ActionFailed actionFailed, string userInteractionDescription)
        {
            if (actionFailed == null)
            {
                throw new ArgumentNullException("actionFailed");
            }

            if (string.IsNullOrEmpty(userInteractionDescription))
            {
                return actionFailed.Description;
            }

            return string.Format("{0} (dialog: {1})", actionFailed.Description, userInteractionDescription);
        }
    }
}
