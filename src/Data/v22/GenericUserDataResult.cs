/*
 * Holds the user data, message count and sequence number taken from a server
 * getGenericUserDataResult message, and exposes them through get-only properties.
 */
using System;
using Nokia.Omsi.Internal.Messaging.Module.v22.Server;

namespace Nokia.Omsi.Data.v22
{
    internal sealed class GenericUserDataResult
    {
        #region Variables
        private Byte[] userData;


        private int numberOfMessages;

        private int sequenceNumber;
        #endregion

        #region Construction
        internal GenericUserDataResult(getGenericUserDataResult arg)
        {
            // Both the message and its userData array must be non-null, or an
            // ArgumentNullException is thrown, so UserData is never null afterwards.
            if (arg == null)
            {
                throw new ArgumentNullException("loginResult");
            }
            if (arg.userData == null)
            {
                throw new ArgumentNullException("loginResult.userData");
            }
            // The array reference is kept as given, so later changes to the message's array show
            // through UserData.
            userData = arg.userData;
            numberOfMessages = arg.nbrOfMessages;
            sequenceNumber = arg.sequenceNumber;
        }
        #endregion

        internal Byte[] UserData
        {
            get { return this.userData; }
        }

        internal int NumberOfMessages
        {
            get { return this.numberOfMessages; }
        }

        internal int SequenceNumber
        {
            get { return this.sequenceNumber; }
        }
    }
}
