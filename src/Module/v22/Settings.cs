#region Using Directives
using System;
using Nokia.Omsi.Data;

using System.Collections.Generic;
using System.Xml;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Messaging.Module.v22.Client;
using Nokia.Omsi.Internal.Messaging.Module.v22.Server;
using Nokia.Omsi.Data.v22;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;

#endregion

namespace Nokia.Omsi.Module.v22
{
    /// <summary>
    /// Settings class is used to get and set phone settings.
    /// </summary>
    public sealed class Settings : FeatureBase
    {
        #region Class variables
        /// <summary>
        /// This event is fired when a user interaction is occured in CMP or WMP during an operation when they
        /// are used to wait user response. Transactions during settings modifications, for instance synch profile, takes long
        /// and can introduce any user interactions. 
        /// </summary>
        private EventHandler<UserInteractionEventArgs> userInteraction;

        /// <summary>
        /// This event is triggered by user interactions in CMP or WMP during an operation.
        /// <para>For instance an setSynchProfile operation may trigger an ProgressEvent from CMP or WMP.</para>
        /// <para>The API user is responsible for showing the information to the user in the most suitable way.</para>
        /// </summary>
        private EventHandler<ProgressEventArgs> progressEvent;
        #endregion

        /// <summary>
        /// This event is fired when a user interaction is occured in CMP or WMP during an operation when they
        /// are used to wait user response. Transactions during settings modifications, for instance synch profile, takes long
        /// and can introduce any user interactions. 
        /// </summary>
        public event EventHandler<UserInteractionEventArgs> UserInteraction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                userInteraction += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                userInteraction -= value;
            }
        }

        /// <summary>
        /// This event is triggered by user interactions in CMP or WMP during an operation.
        /// <para>For instance an setSynchProfile operation may trigger an ProgressEvent from CMP or WMP.</para>
        /// <para>The API user is responsible for showing the information to the user in the most suitable way.</para>
        /// </summary>
        public override event EventHandler<ProgressEventArgs> ProgressEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                progressEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                progressEvent -= value;
            }
        }

        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="module"> CMP module.</param>
        /// <param name="connectionId"> Connection id.</param>
        /// <param name="phoneIdentifier"> Phone id.</param>
        public Settings(OmsiModule module, Connection connectionId, PhoneIdentifier phoneIdentifier)
            : base(module, connectionId, phoneIdentifier)
        {

        }

        #region GetSupportedSettings
        /// <summary>
        /// Queries for the setting categories that are supported by the phone. Real-time phone
        /// transaction is made synchronously so that most current values are obtained from the phone.
        /// If a real-time transaction fails then supported setting categories, the operation returns 
        /// the names of supported setting categories in settings xml file and its default settings
        /// in different locations if those settings are available. In some cases these settings
        /// does not exist then only names of supported setting categories are returned.
        /// <para>The operation does not return any actual setting values.</para>
        /// </summary>
        /// <param name="includeDefaultSettings">Includes default settings to response if default settings file has been
        /// defined in settings.xml in CMP and real-time phone transaction does not succeed for any reason.</param>
        /// <returns>Returns supported setting categories.</returns>
        public SupportedSettingsResult GetSupportedSettings(bool includeDefaultSettings)
        {
            // Unlike GetSettings, this synchronous wrapper does not trace failures itself; the
            // Begin and End methods trace them.
            IAsyncResult asyncResult = this.BeginGetSupportedSettings(includeDefaultSettings,
                    null, null);
            return this.EndGetSupportedSettings(asyncResult);
        }

        /// <summary>
        /// Initializes a redirento-query.
        /// </summary>
        /// <param name="includeDefaultSettings">Include default settings or not.</param>
        /// <param name="callback"> Hosted client's completion routine called by us.</param>
        /// <param name="state"> A state variable supplied by the hosted client.</param>
        public IAsyncResult BeginGetSupportedSettings(bool includeDefaultSettings,
                AsyncCallback callback, object state)
        {
            try
            {
                // Each call gets its own action id, which the End method uses to collect the
                // matching result from the router.
                Guid actionId = Guid.NewGuid();
                AsyncResult<SupportedSettingsResult> asyncResult = new
                    AsyncResult<SupportedSettingsResult>(callback, state, actionId, null);

                // The current handler values are passed in with the call; later changes to the
                // subscriptions do not reach operations already started.
                MessageRoutingParameters<SupportedSettingsResult> routingParameters =
                        new MessageRoutingParameters<SupportedSettingsResult>(
                                actionId,
                                new ProgressDelegate(this.ProgressCallback),
                                this.progressEvent, asyncResult,
                                new UserInteractionDelegate(this.UserInteractionCallback),
                                this.userInteraction);

                this.ModuleMessageRouter.GetSupportedSettings(routingParameters,
                        this.Connection, this.PhoneIdentifier, includeDefaultSettings);

                return asyncResult;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Completes a redirento-query.
        /// </summary>
        /// <param name="asyncResult"> Object returned from the looks-non-blocking function. Mustn't be null.</param>
        /// <returns>Returns supported setting categories from CMP, result from the user may be returned.</returns>
        public SupportedSettingsResult EndGetSupportedSettings(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // Only an object returned by BeginGetSupportedSettings has this type; any other
                // value causes an InvalidCastException.
                AsyncResult<SupportedSettingsResult> asyncResultTyped =
                        (AsyncResult<SupportedSettingsResult>)asyncResult;

                // Blocks the calling thread until the router delivers the result for this action
                // id.
                return this.ModuleMessageRouter.
                        WaitGetSupportedSettingsResult(asyncResultTyped.ActionId);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
        }
        #endregion GetSupportedSettings

        #region GetSettings
        /// <summary>
        /// Queries the setting categories of the phone that the defined in the input parameter settingCategories. 
        /// <para> The operation synchrously makes the real-time querying the phone for the actual settings values
        /// on phone at the moment of invoking. </para>
        /// <para> If the real-time querying of the settings values is not succeeded or  the required setting category 
        /// is not supported by Communication Manager, some alternative techniques are tried to obtain settings values.</para>
        /// <para> The input parameter, the requested setting category names shall be received
        /// using the GetSupportedSettings operation. Otherwise the result will be ErrorWhenAccessingSettings. </para>
        /// </summary>
        /// <param name="settingCategories">List of supported setting categories.</param>
        /// <returns>Phone settings for given setting categories.</returns>
        public SettingsResult GetSettings(IList<string> settingCategories)
        {
            try
            {
                // Failures are traced here and again inside Begin or End, so one failure can be
                // logged twice.
                IAsyncResult asyncResult = this.BeginGetSettings(settingCategories, null, null);
                return this.EndGetSettings(asyncResult);
            }
            catch(Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Asynchronously queries the setting categories of the phone that the defined in the input parameter settingCategories. 
        /// <para> If the real-time querying of the settings values is not succeeded or  the required setting category 
        /// is not supported by Communication Manager, some alternative techniques are tried to obtain settings values.</para>
        /// <para> The input parameter, the requested setting category names shall be received
        /// using the GetSupportedSettings operation. Otherwise the result will be ErrorWhenAccessingSettings. </para>
        /// </summary>
        /// <param name="settingCategories">List of supported setting categories.</param>
        /// <param name="callback"> Hosted client's completion routine called by us.</param>
        /// <param name="state"> A state variable supplied by the hosted client.</param>
        /// <returns>IAsyncResult</returns>
        public IAsyncResult BeginGetSettings(IList<string> settingCategories, AsyncCallback callback, object state)
        {
            try
            {
                // A null list is rejected before any action is started; an empty list is passed
                // through unchanged.
                if (settingCategories == null)
                {
                    throw new ArgumentNullException("settingCategories");
                }
                Guid actionId = Guid.NewGuid();
                AsyncResult<SettingsResult> asyncResult = new
                    AsyncResult<SettingsResult>(callback, state, actionId, null);

                MessageRoutingParameters<SettingsResult> routingParameters =
                        new MessageRoutingParameters<SettingsResult>(
                                actionId,
                                new ProgressDelegate(this.ProgressCallback),
                                this.progressEvent, asyncResult,
                                new UserInteractionDelegate(this.UserInteractionCallback),
                                this.userInteraction);

                // The phone identifier from the base constructor selects the target phone;
                // PhoneInfo does not pass one.
                this.ModuleMessageRouter.GetSettings(routingParameters, this.Connection,
                    this.PhoneIdentifier, settingCategories);

                return asyncResult;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Completes BeginGetSettings and blocks until the result for its action id arrives.
        /// </summary>
        public SettingsResult EndGetSettings(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // The cast ties this End method to BeginGetSettings; any other IAsyncResult throws
                // InvalidCastException.
                AsyncResult<SettingsResult> asyncResultTyped =
                        (AsyncResult<SettingsResult>)asyncResult;

                return this.ModuleMessageRouter.
                        WaitGetSettingsResult(asyncResultTyped.ActionId);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
        }
        #endregion GetSettings

        #region SetSettings
        /// <summary>
        /// Invokes CMP to set settings to the phone synchrously.
        /// </summary>
        /// <param name="settings">XML containing settings to be updated to the phone.</param>
        public void SetSettings(XmlDocument settings)
        {
            try
            {
                // Null is checked only in the synchronous wrapper; BeginSetSettings itself passes
                // the document on without a check.
                if (settings == null)
                {
                    throw new ArgumentNullException("settings");
                }

                IAsyncResult asyncResult = this.BeginSetSettings(settings, null, null);
                this.EndSetSettings(asyncResult);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Invokes CMP to set settings to the phone asynchronously.
        /// </summary>
        /// <param name="settings">XML containing settings to be updated to the phone.</param>
        /// <param name="callback"> Hosted client's completion routine called by us.</param>
        /// <param name="state"> A state variable supplied by the hosted client.</param>
        public IAsyncResult BeginSetSettings(XmlDocument settings, AsyncCallback callback, object state)
        {
            try
            {
                Guid actionId = Guid.NewGuid();
                // The result type is string only to fit the generic plumbing; EndSetSettings
                // throws its value away.
                AsyncResult<string> asyncResult = new
                    AsyncResult<string>(callback, state, actionId, null);

                MessageRoutingParameters<string> routingParameters =
                        new MessageRoutingParameters<string>(
                                actionId,
                                new ProgressDelegate(this.ProgressCallback),
                                this.progressEvent, asyncResult,
                                new UserInteractionDelegate(this.UserInteractionCallback),
                                this.userInteraction);

                // The settings document is handed to the router as it is, with no validation here.
                this.ModuleMessageRouter.SetSettings(routingParameters, this.Connection,
                    this.PhoneIdentifier, settings);

                return asyncResult;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Returns nothing; a failure reported by the router reaches the caller only as an
        /// exception.
        /// </summary>
        public void EndSetSettings(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                AsyncResult<string> asyncResultTyped =
                        (AsyncResult<string>)asyncResult;

                // Waits until the set operation for this action id has finished.
                this.ModuleMessageRouter.WaitSetSettingsResult(asyncResultTyped.ActionId);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
        }
        #endregion SetSettings
    }
}
