namespace Nokia.Omsi.Internal.Messaging.Module.v22.Client
{
    /// <summary>
    /// Handles the pingCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void pingCompletedEventHandler(object sender, pingCompletedEventArgs e);

    /// <summary>
    /// Data of the pingCompleted event.
    /// </summary>
    public partial class pingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal pingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public pingResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((pingResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the loginCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);

    /// <summary>
    /// Data of the loginCompleted event.
    /// </summary>
    public partial class loginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal loginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public loginResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((loginResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the logoutCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void logoutCompletedEventHandler(object sender, logoutCompletedEventArgs e);

    /// <summary>
    /// Data of the logoutCompleted event.
    /// </summary>
    public partial class logoutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal logoutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public logoutResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((logoutResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the cancelActionCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void cancelActionCompletedEventHandler(object sender, cancelActionCompletedEventArgs e);

    /// <summary>
    /// Data of the cancelActionCompleted event.
    /// </summary>
    public partial class cancelActionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal cancelActionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public cancelActionResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((cancelActionResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getAllPhoneModelsCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getAllPhoneModelsCompletedEventHandler(object sender, getAllPhoneModelsCompletedEventArgs e);

    /// <summary>
    /// Data of the getAllPhoneModelsCompleted event.
    /// </summary>
    public partial class getAllPhoneModelsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getAllPhoneModelsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getAllPhoneModelsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getAllPhoneModelsResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getAllConnectionsCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getAllConnectionsCompletedEventHandler(object sender, getAllConnectionsCompletedEventArgs e);

    /// <summary>
    /// Data of the getAllConnectionsCompleted event.
    /// </summary>
    public partial class getAllConnectionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getAllConnectionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getAllConnectionsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getAllConnectionsResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getPhoneInfoCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getPhoneInfoCompletedEventHandler(object sender, getPhoneInfoCompletedEventArgs e);

    /// <summary>
    /// Data of the getPhoneInfoCompleted event.
    /// </summary>
    public partial class getPhoneInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getPhoneInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getPhoneInfoResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getPhoneInfoResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getUsageInfoCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getUsageInfoCompletedEventHandler(object sender, getUsageInfoCompletedEventArgs e);

    /// <summary>
    /// Data of the getUsageInfoCompleted event.
    /// </summary>
    public partial class getUsageInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getUsageInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getUsageInfoResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getUsageInfoResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getRecoveryUpdateInformationCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getRecoveryUpdateInformationCompletedEventHandler(object sender, getRecoveryUpdateInformationCompletedEventArgs e);

    /// <summary>
    /// Data of the getRecoveryUpdateInformationCompleted event.
    /// </summary>
    public partial class getRecoveryUpdateInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getRecoveryUpdateInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getRecoveryUpdateInformationResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getRecoveryUpdateInformationResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the phoneSelfTestCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void phoneSelfTestCompletedEventHandler(object sender, phoneSelfTestCompletedEventArgs e);

    /// <summary>
    /// Data of the phoneSelfTestCompleted event.
    /// </summary>
    public partial class phoneSelfTestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal phoneSelfTestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public phoneSelfTestResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((phoneSelfTestResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the backupUserDataCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void backupUserDataCompletedEventHandler(object sender, backupUserDataCompletedEventArgs e);

    /// <summary>
    /// Data of the backupUserDataCompleted event.
    /// </summary>
    public partial class backupUserDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal backupUserDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public backupUserDataResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((backupUserDataResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the restoreUserDataCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void restoreUserDataCompletedEventHandler(object sender, restoreUserDataCompletedEventArgs e);

    /// <summary>
    /// Data of the restoreUserDataCompleted event.
    /// </summary>
    public partial class restoreUserDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal restoreUserDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public restoreUserDataResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((restoreUserDataResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the updatePhoneCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void updatePhoneCompletedEventHandler(object sender, updatePhoneCompletedEventArgs e);

    /// <summary>
    /// Data of the updatePhoneCompleted event.
    /// </summary>
    public partial class updatePhoneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal updatePhoneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public updatePhoneResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((updatePhoneResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getSupportedSettingsCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getSupportedSettingsCompletedEventHandler(object sender, getSupportedSettingsCompletedEventArgs e);

    /// <summary>
    /// Data of the getSupportedSettingsCompleted event.
    /// </summary>
    public partial class getSupportedSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getSupportedSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getSupportedSettingsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getSupportedSettingsResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getConnectionProcedureCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getConnectionProcedureCompletedEventHandler(object sender, getConnectionProcedureCompletedEventArgs e);

    /// <summary>
    /// Data of the getConnectionProcedureCompleted event.
    /// </summary>
    public partial class getConnectionProcedureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getConnectionProcedureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getConnectionProcedureResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getConnectionProcedureResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getSettingsCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getSettingsCompletedEventHandler(object sender, getSettingsCompletedEventArgs e);

    /// <summary>
    /// Data of the getSettingsCompleted event.
    /// </summary>
    public partial class getSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getSettingsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getSettingsResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the setSettingsCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void setSettingsCompletedEventHandler(object sender, setSettingsCompletedEventArgs e);

    /// <summary>
    /// Data of the setSettingsCompleted event.
    /// </summary>
    public partial class setSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal setSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public setSettingsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((setSettingsResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getGenericUserDataCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getGenericUserDataCompletedEventHandler(object sender, getGenericUserDataCompletedEventArgs e);

    /// <summary>
    /// Data of the getGenericUserDataCompleted event.
    /// </summary>
    public partial class getGenericUserDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getGenericUserDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getGenericUserDataResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getGenericUserDataResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the setGenericUserDataCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void setGenericUserDataCompletedEventHandler(object sender, setGenericUserDataCompletedEventArgs e);

    /// <summary>
    /// Data of the setGenericUserDataCompleted event.
    /// </summary>
    public partial class setGenericUserDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal setGenericUserDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public setGenericUserDataResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((setGenericUserDataResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the userInteractionResultCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void userInteractionResultCompletedEventHandler(object sender, userInteractionResultCompletedEventArgs e);

    /// <summary>
    /// Data of the userInteractionResultCompleted event.
    /// </summary>
    public partial class userInteractionResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal userInteractionResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public userInteractionResultResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((userInteractionResultResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the shutDownModuleCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void shutDownModuleCompletedEventHandler(object sender, shutDownModuleCompletedEventArgs e);

    /// <summary>
    /// Data of the shutDownModuleCompleted event.
    /// </summary>
    public partial class shutDownModuleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal shutDownModuleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public shutDownModuleResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((shutDownModuleResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handles the getSupportedGenericUserDataCompleted event of <see cref="AspNetModuleInterface"/>.
    /// </summary>
    public delegate void getSupportedGenericUserDataCompletedEventHandler(object sender, getSupportedGenericUserDataCompletedEventArgs e);

    /// <summary>
    /// Data of the getSupportedGenericUserDataCompleted event.
    /// </summary>
    public partial class getSupportedGenericUserDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Results of the call; the first one is the response.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal getSupportedGenericUserDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Response of the call; throws if the call failed or was cancelled.
        /// </summary>
        public getSupportedGenericUserDataResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getSupportedGenericUserDataResponse)(this.results[0]));
            }
        }
    }
}
