using System;
using System.Diagnostics.CodeAnalysis;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Messaging.Module.v22;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Module.v22
{
    /// <summary>
    /// Provides base functionality for feature classes.
    /// </summary>
    /// <seealso cref="PhoneSelfTest"/>
    /// <seealso cref="GenericUserData"/>
    /// <seealso cref="UsageInformation"/>
    public abstract class FeatureBase
    {
        /// <summary>
        /// Feature base constructor.
        /// </summary>
        /// <param name="module">Manages communication with the server. Cannot be <c>Null</c>.</param>
        /// <param name="connection">Identifies the connection for communicating with the phone. Cannot be <c>Null</c>.</param>
        internal FeatureBase(OmsiModule module, Connection connection)
        {
            // Both arguments are checked before either field is set, so a failed constructor never
            // leaves a half-built feature.
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            this.module = module;
            this.connection = connection;
        }

        /// <summary>
        /// Feature base constructor.
        /// </summary>
        /// <param name="module">Manages communication with the server. Cannot be <b>Null</b>.</param>
        /// <param name="connection">Identifies the connection for communicating with the phone. Cannot be <b>Null</b>.</param>
        /// <param name="phoneIdentifier">Identifies a single mobile device. Cannot be <b>Null</b>.</param>
        internal FeatureBase(OmsiModule module, Connection connection, PhoneIdentifier phoneIdentifier)
            : this(module, connection)
        {
            // This throws ArgumentException rather than ArgumentNullException, unlike the module
            // and connection checks above.
            if (phoneIdentifier == null)
            {
                throw new ArgumentException("phoneIdentifier");
            }

            this.phoneIdentifier = phoneIdentifier;
        }

        /// <summary>
        /// Gets the module message router.
        /// </summary>
        /// <value>The module message router.</value>
        internal ModuleMessageRouter ModuleMessageRouter
        {
            // This is read through the module on every access, so it always reflects the router
            // the module holds now.
            get { return module.ModuleMessageRouter; }
        }

        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <value>The module.</value>
        internal OmsiModule Module
        {
            get { return module; }
        }

        /// <summary>
        /// Gets the connection.
        /// </summary>
        /// <value>The connection.</value>
        internal Connection Connection
        {
            get { return connection; }
        }

        /// <summary>
        /// Gets the phone identifier.
        /// </summary>
        /// <value>The phone identifier.</value>
        internal PhoneIdentifier PhoneIdentifier
        {
            get { return phoneIdentifier; }
        }

        /// <summary>
        /// This handles the callback from the module message processor when a progress report is
        ///  received from the server, sending the ProgressArgs reference of the event to any
        ///  registered listener using the held handler.
        /// </summary>
        /// <param name="actionID">This is the actionID of the current call to BeginRun(),
        ///  BeginBackup() or BeginRestore().</param>
        /// <param name="progressReportData">This holds the progress report information.</param>
        /// <param name="handler">This is the hooked up event handler for the associated
        ///  ProgressEvent.</param>
        internal void ProgressCallback(Guid actionID, ProgressReport progressReportData
            , EventHandler<ProgressEventArgs> handler)
        {
            // A report without an activity name is rejected before any listener sees it.
            if (progressReportData.ActivityName == null)
            {
                throw new ArgumentNullException("activityName");
            }

            if (handler != null)
            {
                handler(this, new ProgressEventArgs(progressReportData));
            }
        }

        /// <summary>
        /// This handles the callback from the module message processor when a user dialog alert
        ///  is received from the server, sending the UserInteractionEventArgs reference of the
        ///   event to any registered listener using the held handler.
        /// </summary>
        /// <param name="actionId">This is the actionId of the current call to BeginRun(),
        ///  BeginBackup() or BeginRestore().</param>
        /// <param name="userInteractionData">This holds the user dialog message information.</param>
        /// <param name="handler">This is the hooked up event handler for the associated
        /// UserInteraction.</param>
        internal void UserInteractionCallback(Guid actionId, UserInteraction userInteractionData
            , EventHandler<UserInteractionEventArgs> handler)
        {
            // The server gets an answer only when a listener is attached; with no handler nothing
            // is sent back.
            if (handler != null)
            {
                UserInteractionEventArgs args = new UserInteractionEventArgs(userInteractionData);
                handler(this, args);
                // A listener may leave TextResult unset; it is sent as an empty string rather than
                // null.
                if (args.TextResult == null)
                {
                    args.TextResult = string.Empty;
                }
                // This runs after every listener has returned, so the last value written to
                // ChoiceIdResult and TextResult is the one sent.
                ModuleMessageRouter.UserInteractionResult((int)args.ChoiceIdResult, args.TextResult, actionId);
            }
        }

        /// <summary>
        /// Gets the tracer.
        /// </summary>
        /// <value>The tracer.</value>
        internal ThreadSafeTracer Tracer
        {
            // The tracer comes from the module, so all features on one module write to the same
            // trace.
            get { return module.Tracer; }
        }

        /// <summary>
        /// Abstract ProgressEvent class.
        /// </summary>
        public abstract event EventHandler<ProgressEventArgs> ProgressEvent;

        /// <summary>
        /// Omsi module.
        /// </summary>
        private OmsiModule module;

        /// <summary>
        /// Maintains a connection with a mobile device.
        /// </summary>
        private Connection connection;

        /// <summary>
        /// Identifier for a mobile device.
        /// </summary>
        private Nokia.Omsi.Data.PhoneIdentifier phoneIdentifier;
    }
}
