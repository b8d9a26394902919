using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Web.Services;

namespace Nokia.Omsi.Internal.Messaging.Module.v22.Client
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name = "ModuleInterfaceSOAPBinding", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
	public class AspNetModuleInterface : System.Web.Services.Protocols.SoapHttpClientProtocol
	{
		private System.Threading.SendOrPostCallback pingOperationCompleted;

		private System.Threading.SendOrPostCallback loginOperationCompleted;

		private System.Threading.SendOrPostCallback logoutOperationCompleted;

		private System.Threading.SendOrPostCallback cancelActionOperationCompleted;

		private System.Threading.SendOrPostCallback getAllPhoneModelsOperationCompleted;

		private System.Threading.SendOrPostCallback getAllConnectionsOperationCompleted;

		private System.Threading.SendOrPostCallback getPhoneInfoOperationCompleted;

		private System.Threading.SendOrPostCallback getUsageInfoOperationCompleted;

		private System.Threading.SendOrPostCallback getRecoveryUpdateInformationOperationCompleted;

		private System.Threading.SendOrPostCallback phoneSelfTestOperationCompleted;

		private System.Threading.SendOrPostCallback backupUserDataOperationCompleted;

		private System.Threading.SendOrPostCallback restoreUserDataOperationCompleted;

		private System.Threading.SendOrPostCallback updatePhoneOperationCompleted;
		private System.Threading.SendOrPostCallback getSupportedSettingsOperationCompleted;

		private System.Threading.SendOrPostCallback getConnectionProcedureOperationCompleted;

		private System.Threading.SendOrPostCallback getSettingsOperationCompleted;

		private System.Threading.SendOrPostCallback getGenericUserDataOperationCompleted;

		private System.Threading.SendOrPostCallback setSettingsOperationCompleted;

		private System.Threading.SendOrPostCallback setGenericUserDataOperationCompleted;

		private System.Threading.SendOrPostCallback userInteractionResultOperationCompleted;

		private System.Threading.SendOrPostCallback shutDownModuleOperationCompleted;

		private System.Threading.SendOrPostCallback getSupportedGenericUserDataOperationCompleted;
		
		public AspNetModuleInterface()
		{
            this.Url = "http://insert_url_here";
		}

		public event pingCompletedEventHandler pingCompleted;

		public event loginCompletedEventHandler loginCompleted;

		public event logoutCompletedEventHandler logoutCompleted;

		public event cancelActionCompletedEventHandler cancelActionCompleted;

		public event getAllPhoneModelsCompletedEventHandler getAllPhoneModelsCompleted;

		public event getAllConnectionsCompletedEventHandler getAllConnectionsCompleted;

		public event getPhoneInfoCompletedEventHandler getPhoneInfoCompleted;

		public event getUsageInfoCompletedEventHandler getUsageInfoCompleted;

		public event getRecoveryUpdateInformationCompletedEventHandler getRecoveryUpdateInformationCompleted;

		public event phoneSelfTestCompletedEventHandler phoneSelfTestCompleted;

		public event backupUserDataCompletedEventHandler backupUserDataCompleted;

		public event restoreUserDataCompletedEventHandler restoreUserDataCompleted;

		public event updatePhoneCompletedEventHandler updatePhoneCompleted;
		public event getSupportedSettingsCompletedEventHandler getSupportedSettingsCompleted;

		public event getConnectionProcedureCompletedEventHandler getConnectionProcedureCompleted;

		public event getSettingsCompletedEventHandler getSettingsCompleted;

		public event getGenericUserDataCompletedEventHandler getGenericUserDataCompleted;

		public event setSettingsCompletedEventHandler setSettingsCompleted;

		public event setGenericUserDataCompletedEventHandler setGenericUserDataCompleted;

		public event userInteractionResultCompletedEventHandler userInteractionResultCompleted;

		public event shutDownModuleCompletedEventHandler shutDownModuleCompleted;
		public event getSupportedGenericUserDataCompletedEventHandler getSupportedGenericUserDataCompleted;

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("pingResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public pingResponse ping([System.Xml.Serialization.XmlElementAttribute("ping", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] ping ping1)
		{
			object[] results = this.Invoke("ping", new object[] {
                        ping1});
			return ((pingResponse)(results[0]));
		}

		public System.IAsyncResult Beginping(ping ping1, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("ping", new object[] {
                        ping1}, callback, asyncState);
		}

		public pingResponse Endping(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((pingResponse)(results[0]));
		}

		public void pingAsync(ping ping1)
		{
			this.pingAsync(ping1, null);
		}

		public void pingAsync(ping ping1, object userState)
		{
			if ((this.pingOperationCompleted == null))
			{
				this.pingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpingOperationCompleted);
			}
			this.InvokeAsync("ping", new object[] {
                        ping1}, this.pingOperationCompleted, userState);
		}

		private void OnpingOperationCompleted(object arg)
		{
			if ((this.pingCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.pingCompleted(this, new pingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("loginResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public loginResponse login([System.Xml.Serialization.XmlElementAttribute("login", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] login login1)
		{
			object[] results = this.Invoke("login", new object[] {
                        login1});
			return ((loginResponse)(results[0]));
		}

		public System.IAsyncResult Beginlogin(login login1, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("login", new object[] {
                        login1}, callback, asyncState);
		}

		public loginResponse Endlogin(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((loginResponse)(results[0]));
		}

		public void loginAsync(login login1)
		{
			this.loginAsync(login1, null);
		}

		public void loginAsync(login login1, object userState)
		{
			if ((this.loginOperationCompleted == null))
			{
				this.loginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginOperationCompleted);
			}
			this.InvokeAsync("login", new object[] {
                        login1}, this.loginOperationCompleted, userState);
		}

		private void OnloginOperationCompleted(object arg)
		{
			if ((this.loginCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.loginCompleted(this, new loginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("logoutResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public logoutResponse logout([System.Xml.Serialization.XmlElementAttribute("logout", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] logout logout1)
		{
			object[] results = this.Invoke("logout", new object[] {
                        logout1});
			return ((logoutResponse)(results[0]));
		}

        public System.IAsyncResult Beginlogout(logout logout1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("logout", new object[] {
                        logout1}, callback, asyncState);
        }

        public logoutResponse Endlogout(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((logoutResponse)(results[0]));
        }

		public void logoutAsync(logout logout1)
		{
			this.logoutAsync(logout1, null);
		}

		public void logoutAsync(logout logout1, object userState)
		{
			if ((this.logoutOperationCompleted == null))
			{
				this.logoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoutOperationCompleted);
			}
			this.InvokeAsync("logout", new object[] {
                        logout1}, this.logoutOperationCompleted, userState);
		}

		private void OnlogoutOperationCompleted(object arg)
		{
			if ((this.logoutCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.logoutCompleted(this, new logoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("cancelActionResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public cancelActionResponse cancelAction([System.Xml.Serialization.XmlElementAttribute("cancelAction", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] cancelAction cancelAction1)
		{
			object[] results = this.Invoke("cancelAction", new object[] {
                        cancelAction1});
			return ((cancelActionResponse)(results[0]));
		}

        public System.IAsyncResult BegincancelAction(cancelAction cancelAction1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("cancelAction", new object[] {
                        cancelAction1}, callback, asyncState);
        }

        public cancelActionResponse EndcancelAction(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((cancelActionResponse)(results[0]));
        }

		public void cancelActionAsync(cancelAction cancelAction1)
		{
			this.cancelActionAsync(cancelAction1, null);
		}

		public void cancelActionAsync(cancelAction cancelAction1, object userState)
		{
			if ((this.cancelActionOperationCompleted == null))
			{
				this.cancelActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelActionOperationCompleted);
			}
			this.InvokeAsync("cancelAction", new object[] {
                        cancelAction1}, this.cancelActionOperationCompleted, userState);
		}

		private void OncancelActionOperationCompleted(object arg)
		{
			if ((this.cancelActionCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.cancelActionCompleted(this, new cancelActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getAllPhoneModelsResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getAllPhoneModelsResponse getAllPhoneModels([System.Xml.Serialization.XmlElementAttribute("getAllPhoneModels", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getAllPhoneModels getAllPhoneModels1)
		{
			object[] results = this.Invoke("getAllPhoneModels", new object[] {
                        getAllPhoneModels1});
			return ((getAllPhoneModelsResponse)(results[0]));
		}

        public System.IAsyncResult BegingetAllPhoneModels(getAllPhoneModels getAllPhoneModels1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getAllPhoneModels", new object[] {
                        getAllPhoneModels1}, callback, asyncState);
        }

        public getAllPhoneModelsResponse EndgetAllPhoneModels(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((getAllPhoneModelsResponse)(results[0]));
        }

		public void getAllPhoneModelsAsync(getAllPhoneModels getAllPhoneModels1)
		{
			this.getAllPhoneModelsAsync(getAllPhoneModels1, null);
		}

		public void getAllPhoneModelsAsync(getAllPhoneModels getAllPhoneModels1, object userState)
		{
			if ((this.getAllPhoneModelsOperationCompleted == null))
			{
				this.getAllPhoneModelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllPhoneModelsOperationCompleted);
			}
			this.InvokeAsync("getAllPhoneModels", new object[] {
                        getAllPhoneModels1}, this.getAllPhoneModelsOperationCompleted, userState);
		}

		private void OngetAllPhoneModelsOperationCompleted(object arg)
		{
			if ((this.getAllPhoneModelsCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getAllPhoneModelsCompleted(this, new getAllPhoneModelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getAllConnectionsResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getAllConnectionsResponse getAllConnections([System.Xml.Serialization.XmlElementAttribute("getAllConnections", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getAllConnections getAllConnections1)
		{
			object[] results = this.Invoke("getAllConnections", new object[] {
                        getAllConnections1});
			return ((getAllConnectionsResponse)(results[0]));
		}

        public System.IAsyncResult BegingetAllConnections(getAllConnections getAllConnections1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getAllConnections", new object[] {
                        getAllConnections1}, callback, asyncState);
        }

        public getAllConnectionsResponse EndgetAllConnections(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((getAllConnectionsResponse)(results[0]));
        }

		public void getAllConnectionsAsync(getAllConnections getAllConnections1)
		{
			this.getAllConnectionsAsync(getAllConnections1, null);
		}

		public void getAllConnectionsAsync(getAllConnections getAllConnections1, object userState)
		{
			if ((this.getAllConnectionsOperationCompleted == null))
			{
				this.getAllConnectionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllConnectionsOperationCompleted);
			}
			this.InvokeAsync("getAllConnections", new object[] {
                        getAllConnections1}, this.getAllConnectionsOperationCompleted, userState);
		}

		private void OngetAllConnectionsOperationCompleted(object arg)
		{
			if ((this.getAllConnectionsCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getAllConnectionsCompleted(this, new getAllConnectionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getPhoneInfoResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getPhoneInfoResponse getPhoneInfo([System.Xml.Serialization.XmlElementAttribute("getPhoneInfo", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getPhoneInfo getPhoneInfo1)
		{
			object[] results = this.Invoke("getPhoneInfo", new object[] {
                        getPhoneInfo1});
			return ((getPhoneInfoResponse)(results[0]));
		}

        public System.IAsyncResult BegingetPhoneInfo(getPhoneInfo getPhoneInfo1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getPhoneInfo", new object[] {
                        getPhoneInfo1}, callback, asyncState);
        }

        public getPhoneInfoResponse EndgetPhoneInfo(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((getPhoneInfoResponse)(results[0]));
        }

		public void getPhoneInfoAsync(getPhoneInfo getPhoneInfo1)
		{
			this.getPhoneInfoAsync(getPhoneInfo1, null);
		}

		public void getPhoneInfoAsync(getPhoneInfo getPhoneInfo1, object userState)
		{
			if ((this.getPhoneInfoOperationCompleted == null))
			{
				this.getPhoneInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPhoneInfoOperationCompleted);
			}
			this.InvokeAsync("getPhoneInfo", new object[] {
                        getPhoneInfo1}, this.getPhoneInfoOperationCompleted, userState);
		}

		private void OngetPhoneInfoOperationCompleted(object arg)
		{
			if ((this.getPhoneInfoCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getPhoneInfoCompleted(this, new getPhoneInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getUsageInfoResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getUsageInfoResponse getUsageInfo([System.Xml.Serialization.XmlElementAttribute("getUsageInfo", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getUsageInfo getUsageInfo1)
		{
			object[] results = this.Invoke("getUsageInfo", new object[] {
                        getUsageInfo1});
			return ((getUsageInfoResponse)(results[0]));
		}

        public System.IAsyncResult BegingetUsageInfo(getUsageInfo getUsageInfo1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getUsageInfo", new object[] {
                        getUsageInfo1}, callback, asyncState);
        }

        public getUsageInfoResponse EndgetUsageInfo(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((getUsageInfoResponse)(results[0]));
        }

		public void getUsageInfoAsync(getUsageInfo getUsageInfo1)
		{
			this.getUsageInfoAsync(getUsageInfo1, null);
		}

		public void getUsageInfoAsync(getUsageInfo getUsageInfo1, object userState)
		{
			if ((this.getUsageInfoOperationCompleted == null))
			{
				this.getUsageInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUsageInfoOperationCompleted);
			}
			this.InvokeAsync("getUsageInfo", new object[] {
                        getUsageInfo1}, this.getUsageInfoOperationCompleted, userState);
		}

		private void OngetUsageInfoOperationCompleted(object arg)
		{
			if ((this.getUsageInfoCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getUsageInfoCompleted(this, new getUsageInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getRecoveryUpdateInformationResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getRecoveryUpdateInformationResponse getRecoveryUpdateInformation([System.Xml.Serialization.XmlElementAttribute("getRecoveryUpdateInformation", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getRecoveryUpdateInformation getRecoveryUpdateInformation1)
		{
			object[] results = this.Invoke("getRecoveryUpdateInformation", new object[] {
                        getRecoveryUpdateInformation1});
			return ((getRecoveryUpdateInformationResponse)(results[0]));
		}

        public System.IAsyncResult BegingetRecoveryUpdateInformation(getRecoveryUpdateInformation getRecoveryUpdateInformation1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getRecoveryUpdateInformation", new object[] {
                        getRecoveryUpdateInformation1}, callback, asyncState);
        }

        public getRecoveryUpdateInformationResponse EndgetRecoveryUpdateInformation(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((getRecoveryUpdateInformationResponse)(results[0]));
        }

		public void getRecoveryUpdateInformationAsync(getRecoveryUpdateInformation getRecoveryUpdateInformation1)
		{
			this.getRecoveryUpdateInformationAsync(getRecoveryUpdateInformation1, null);
		}

		public void getRecoveryUpdateInformationAsync(getRecoveryUpdateInformation getRecoveryUpdateInformation1, object userState)
		{
			if ((this.getRecoveryUpdateInformationOperationCompleted == null))
			{
				this.getRecoveryUpdateInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRecoveryUpdateInformationOperationCompleted);
			}
			this.InvokeAsync("getRecoveryUpdateInformation", new object[] {
                        getRecoveryUpdateInformation1}, this.getRecoveryUpdateInformationOperationCompleted, userState);
		}

		private void OngetRecoveryUpdateInformationOperationCompleted(object arg)
		{
			if ((this.getRecoveryUpdateInformationCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getRecoveryUpdateInformationCompleted(this, new getRecoveryUpdateInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("phoneSelfTestResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public phoneSelfTestResponse phoneSelfTest([System.Xml.Serialization.XmlElementAttribute("phoneSelfTest", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] phoneSelfTest phoneSelfTest1)
		{
			object[] results = this.Invoke("phoneSelfTest", new object[] {
                        phoneSelfTest1});
			return ((phoneSelfTestResponse)(results[0]));
		}

        public System.IAsyncResult BeginphoneSelfTest(phoneSelfTest phoneSelfTest1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("phoneSelfTest", new object[] {
                        phoneSelfTest1}, callback, asyncState);
        }

        public phoneSelfTestResponse EndphoneSelfTest(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((phoneSelfTestResponse)(results[0]));
        }

		public void phoneSelfTestAsync(phoneSelfTest phoneSelfTest1)
		{
			this.phoneSelfTestAsync(phoneSelfTest1, null);
		}

		public void phoneSelfTestAsync(phoneSelfTest phoneSelfTest1, object userState)
		{
			if ((this.phoneSelfTestOperationCompleted == null))
			{
				this.phoneSelfTestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnphoneSelfTestOperationCompleted);
			}
			this.InvokeAsync("phoneSelfTest", new object[] {
                        phoneSelfTest1}, this.phoneSelfTestOperationCompleted, userState);
		}

		private void OnphoneSelfTestOperationCompleted(object arg)
		{
			if ((this.phoneSelfTestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.phoneSelfTestCompleted(this, new phoneSelfTestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("backupUserDataResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public backupUserDataResponse backupUserData([System.Xml.Serialization.XmlElementAttribute("backupUserData", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] backupUserData backupUserData1)
		{
			object[] results = this.Invoke("backupUserData", new object[] {
                        backupUserData1});
			return ((backupUserDataResponse)(results[0]));
		}

        public System.IAsyncResult BeginbackupUserData(backupUserData backupUserData1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("backupUserData", new object[] {
                        backupUserData1}, callback, asyncState);
        }

        public backupUserDataResponse EndbackupUserData(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((backupUserDataResponse)(results[0]));
        }

		public void backupUserDataAsync(backupUserData backupUserData1)
		{
			this.backupUserDataAsync(backupUserData1, null);
		}

		public void backupUserDataAsync(backupUserData backupUserData1, object userState)
		{
			if ((this.backupUserDataOperationCompleted == null))
			{
				this.backupUserDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupUserDataOperationCompleted);
			}
			this.InvokeAsync("backupUserData", new object[] {
                        backupUserData1}, this.backupUserDataOperationCompleted, userState);
		}

		private void OnbackupUserDataOperationCompleted(object arg)
		{
			if ((this.backupUserDataCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.backupUserDataCompleted(this, new backupUserDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("restoreUserDataResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public restoreUserDataResponse restoreUserData([System.Xml.Serialization.XmlElementAttribute("restoreUserData", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] restoreUserData restoreUserData1)
		{
			object[] results = this.Invoke("restoreUserData", new object[] {
                        restoreUserData1});
			return ((restoreUserDataResponse)(results[0]));
		}

        public System.IAsyncResult BeginrestoreUserData(restoreUserData restoreUserData1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("restoreUserData", new object[] {
                        restoreUserData1}, callback, asyncState);
        }

        public restoreUserDataResponse EndrestoreUserData(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((restoreUserDataResponse)(results[0]));
        }

		public void restoreUserDataAsync(restoreUserData restoreUserData1)
		{
			this.restoreUserDataAsync(restoreUserData1, null);
		}

		public void restoreUserDataAsync(restoreUserData restoreUserData1, object userState)
		{
			if ((this.restoreUserDataOperationCompleted == null))
			{
				this.restoreUserDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreUserDataOperationCompleted);
			}
			this.InvokeAsync("restoreUserData", new object[] {
                        restoreUserData1}, this.restoreUserDataOperationCompleted, userState);
		}

		private void OnrestoreUserDataOperationCompleted(object arg)
		{
			if ((this.restoreUserDataCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.restoreUserDataCompleted(this, new restoreUserDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("updatePhoneResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public updatePhoneResponse updatePhone([System.Xml.Serialization.XmlElementAttribute("updatePhone", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")] updatePhone updatePhone1)
		{
			object[] results = this.Invoke("updatePhone", new object[] {
                        updatePhone1});
			return ((updatePhoneResponse)(results[0]));
		}

        public System.IAsyncResult BeginupdatePhone(updatePhone updatePhone1, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("updatePhone", new object[] {
                        updatePhone1}, callback, asyncState);
        }

        public updatePhoneResponse EndupdatePhone(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((updatePhoneResponse)(results[0]));
        }

		public void updatePhoneAsync(updatePhone updatePhone1)
		{
			this.updatePhoneAsync(updatePhone1, null);
		}

		public void updatePhoneAsync(updatePhone updatePhone1, object userState)
		{
			if ((this.updatePhoneOperationCompleted == null))
			{
				this.updatePhoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdatePhoneOperationCompleted);
			}
			this.InvokeAsync("updatePhone", new object[] {
                        updatePhone1}, this.updatePhoneOperationCompleted, userState);
		}

		private void OnupdatePhoneOperationCompleted(object arg)
		{
			if ((this.updatePhoneCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.updatePhoneCompleted(this, new updatePhoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getSupportedSettingsResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getSupportedSettingsResponse getSupportedSettings([System.Xml.Serialization.XmlElementAttribute("getSupportedSettings", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getSupportedSettings getSupportedSettings1) {
			object[] results = this.Invoke("getSupportedSettings", new object[] {
						getSupportedSettings1});
			return ((getSupportedSettingsResponse)(results[0]));
		}
		
        public System.IAsyncResult BegingetSupportedSettings(getSupportedSettings getSupportedSettings1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getSupportedSettings", new object[] {
						getSupportedSettings1}, callback, asyncState);
		}
		
        public getSupportedSettingsResponse EndgetSupportedSettings(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((getSupportedSettingsResponse)(results[0]));
		}
		
		public void getSupportedSettingsAsync(getSupportedSettings getSupportedSettings1) {
			this.getSupportedSettingsAsync(getSupportedSettings1, null);
		}
		
		public void getSupportedSettingsAsync(getSupportedSettings getSupportedSettings1, object userState) {
			if ((this.getSupportedSettingsOperationCompleted == null)) {
				this.getSupportedSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSupportedSettingsOperationCompleted);
			}
			this.InvokeAsync("getSupportedSettings", new object[] {
						getSupportedSettings1}, this.getSupportedSettingsOperationCompleted, userState);
		}
		
		private void OngetSupportedSettingsOperationCompleted(object arg) {
			if ((this.getSupportedSettingsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getSupportedSettingsCompleted(this, new getSupportedSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getConnectionProcedureResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getConnectionProcedureResponse getConnectionProcedure([System.Xml.Serialization.XmlElementAttribute("getConnectionProcedure", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getConnectionProcedure getConnectionProcedure1) {
			object[] results = this.Invoke("getConnectionProcedure", new object[] {
						getConnectionProcedure1});
			return ((getConnectionProcedureResponse)(results[0]));
		}
		
        public System.IAsyncResult BegingetConnectionProcedure(getConnectionProcedure getConnectionProcedure1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getConnectionProcedure", new object[] {
						getConnectionProcedure1}, callback, asyncState);
		}
		
        public getConnectionProcedureResponse EndgetConnectionProcedure(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((getConnectionProcedureResponse)(results[0]));
		}
		
		public void getConnectionProcedureAsync(getConnectionProcedure getConnectionProcedure1) {
			this.getConnectionProcedureAsync(getConnectionProcedure1, null);
		}
		
		public void getConnectionProcedureAsync(getConnectionProcedure getConnectionProcedure1, object userState) {
			if ((this.getConnectionProcedureOperationCompleted == null)) {
				this.getConnectionProcedureOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetConnectionProcedureOperationCompleted);
			}
			this.InvokeAsync("getConnectionProcedure", new object[] {
						getConnectionProcedure1}, this.getConnectionProcedureOperationCompleted, userState);
		}
		
		private void OngetConnectionProcedureOperationCompleted(object arg) {
			if ((this.getConnectionProcedureCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getConnectionProcedureCompleted(this, new getConnectionProcedureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getSettingsResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getSettingsResponse getSettings([System.Xml.Serialization.XmlElementAttribute("getSettings", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getSettings getSettings1) {
			object[] results = this.Invoke("getSettings", new object[] {
						getSettings1});
			return ((getSettingsResponse)(results[0]));
		}
		
        public System.IAsyncResult BegingetSettings(getSettings getSettings1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getSettings", new object[] {
						getSettings1}, callback, asyncState);
		}
		
        public getSettingsResponse EndgetSettings(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((getSettingsResponse)(results[0]));
		}
		
		public void getSettingsAsync(getSettings getSettings1) {
			this.getSettingsAsync(getSettings1, null);
		}
		
		public void getSettingsAsync(getSettings getSettings1, object userState) {
			if ((this.getSettingsOperationCompleted == null)) {
				this.getSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSettingsOperationCompleted);
			}
			this.InvokeAsync("getSettings", new object[] {
						getSettings1}, this.getSettingsOperationCompleted, userState);
		}
		
		private void OngetSettingsOperationCompleted(object arg) {
			if ((this.getSettingsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getSettingsCompleted(this, new getSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getGenericUserDataResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getGenericUserDataResponse getGenericUserData([System.Xml.Serialization.XmlElementAttribute("getGenericUserData", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getGenericUserData getGenericUserData1) {
			object[] results = this.Invoke("getGenericUserData", new object[] {
						getGenericUserData1});
			return ((getGenericUserDataResponse)(results[0]));
		}
		
        public System.IAsyncResult BegingetGenericUserData(getGenericUserData getGenericUserData1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getGenericUserData", new object[] {
						getGenericUserData1}, callback, asyncState);
		}
		
        public getGenericUserDataResponse EndgetGenericUserData(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((getGenericUserDataResponse)(results[0]));
		}
		
		public void getGenericUserDataAsync(getGenericUserData getGenericUserData1) {
			this.getGenericUserDataAsync(getGenericUserData1, null);
		}
		
		public void getGenericUserDataAsync(getGenericUserData getGenericUserData1, object userState) {
			if ((this.getGenericUserDataOperationCompleted == null)) {
				this.getGenericUserDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGenericUserDataOperationCompleted);
			}
			this.InvokeAsync("getGenericUserData", new object[] {
						getGenericUserData1}, this.getGenericUserDataOperationCompleted, userState);
		}
		
		private void OngetGenericUserDataOperationCompleted(object arg) {
			if ((this.getGenericUserDataCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getGenericUserDataCompleted(this, new getGenericUserDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("setSettingsResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public setSettingsResponse setSettings([System.Xml.Serialization.XmlElementAttribute("setSettings", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] setSettings setSettings1) {
			object[] results = this.Invoke("setSettings", new object[] {
						setSettings1});
			return ((setSettingsResponse)(results[0]));
		}
		
        public System.IAsyncResult BeginsetSettings(setSettings setSettings1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("setSettings", new object[] {
						setSettings1}, callback, asyncState);
		}
		
        public setSettingsResponse EndsetSettings(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((setSettingsResponse)(results[0]));
		}
		
		public void setSettingsAsync(setSettings setSettings1) {
			this.setSettingsAsync(setSettings1, null);
		}
		
		public void setSettingsAsync(setSettings setSettings1, object userState) {
			if ((this.setSettingsOperationCompleted == null)) {
				this.setSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSettingsOperationCompleted);
			}
			this.InvokeAsync("setSettings", new object[] {
						setSettings1}, this.setSettingsOperationCompleted, userState);
		}
		
		private void OnsetSettingsOperationCompleted(object arg) {
			if ((this.setSettingsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.setSettingsCompleted(this, new setSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("setGenericUserDataResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public setGenericUserDataResponse setGenericUserData([System.Xml.Serialization.XmlElementAttribute("setGenericUserData", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] setGenericUserData setGenericUserData1) {
			object[] results = this.Invoke("setGenericUserData", new object[] {
						setGenericUserData1});
			return ((setGenericUserDataResponse)(results[0]));
		}
		
        public System.IAsyncResult BeginsetGenericUserData(setGenericUserData setGenericUserData1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("setGenericUserData", new object[] {
						setGenericUserData1}, callback, asyncState);
		}
		
        public setGenericUserDataResponse EndsetGenericUserData(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((setGenericUserDataResponse)(results[0]));
		}
		
		public void setGenericUserDataAsync(setGenericUserData setGenericUserData1) {
			this.setGenericUserDataAsync(setGenericUserData1, null);
		}
		
		public void setGenericUserDataAsync(setGenericUserData setGenericUserData1, object userState) {
			if ((this.setGenericUserDataOperationCompleted == null)) {
				this.setGenericUserDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetGenericUserDataOperationCompleted);
			}
			this.InvokeAsync("setGenericUserData", new object[] {
						setGenericUserData1}, this.setGenericUserDataOperationCompleted, userState);
		}
		
		private void OnsetGenericUserDataOperationCompleted(object arg) {
			if ((this.setGenericUserDataCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.setGenericUserDataCompleted(this, new setGenericUserDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("userInteractionResultResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public userInteractionResultResponse userInteractionResult([System.Xml.Serialization.XmlElementAttribute("userInteractionResult", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] userInteractionResult userInteractionResult1) {
			object[] results = this.Invoke("userInteractionResult", new object[] {
						userInteractionResult1});
			return ((userInteractionResultResponse)(results[0]));
		}
		
        public System.IAsyncResult BeginuserInteractionResult(userInteractionResult userInteractionResult1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("userInteractionResult", new object[] {
						userInteractionResult1}, callback, asyncState);
		}
		
        public userInteractionResultResponse EnduserInteractionResult(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((userInteractionResultResponse)(results[0]));
		}
		
		public void userInteractionResultAsync(userInteractionResult userInteractionResult1) {
			this.userInteractionResultAsync(userInteractionResult1, null);
		}
		
		public void userInteractionResultAsync(userInteractionResult userInteractionResult1, object userState) {
			if ((this.userInteractionResultOperationCompleted == null)) {
				this.userInteractionResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserInteractionResultOperationCompleted);
			}
			this.InvokeAsync("userInteractionResult", new object[] {
						userInteractionResult1}, this.userInteractionResultOperationCompleted, userState);
		}
		
		private void OnuserInteractionResultOperationCompleted(object arg) {
			if ((this.userInteractionResultCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.userInteractionResultCompleted(this, new userInteractionResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("shutDownModuleResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public shutDownModuleResponse shutDownModule([System.Xml.Serialization.XmlElementAttribute("shutDownModule", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] shutDownModule shutDownModule1) {
			object[] results = this.Invoke("shutDownModule", new object[] {
						shutDownModule1});
			return ((shutDownModuleResponse)(results[0]));
		}
		
        public System.IAsyncResult BeginshutDownModule(shutDownModule shutDownModule1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("shutDownModule", new object[] {
						shutDownModule1}, callback, asyncState);
		}
		
        public shutDownModuleResponse EndshutDownModule(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((shutDownModuleResponse)(results[0]));
		}
		
		public void shutDownModuleAsync(shutDownModule shutDownModule1) {
			this.shutDownModuleAsync(shutDownModule1, null);
		}
		
		public void shutDownModuleAsync(shutDownModule shutDownModule1, object userState) {
			if ((this.shutDownModuleOperationCompleted == null)) {
				this.shutDownModuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshutDownModuleOperationCompleted);
			}
			this.InvokeAsync("shutDownModule", new object[] {
						shutDownModule1}, this.shutDownModuleOperationCompleted, userState);
		}
		
		private void OnshutDownModuleOperationCompleted(object arg) {
			if ((this.shutDownModuleCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.shutDownModuleCompleted(this, new shutDownModuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("getSupportedGenericUserDataResponse", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
		public getSupportedGenericUserDataResponse getSupportedGenericUserData([System.Xml.Serialization.XmlElementAttribute("getSupportedGenericUserData", Namespace="urn:http://www.omsi-forum.org/wsdl/2.2/module/")] getSupportedGenericUserData getSupportedGenericUserData1) {
			object[] results = this.Invoke("getSupportedGenericUserData", new object[] {
						getSupportedGenericUserData1});
			return ((getSupportedGenericUserDataResponse)(results[0]));
		}
		
        public System.IAsyncResult BegingetSupportedGenericUserData(getSupportedGenericUserData getSupportedGenericUserData1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getSupportedGenericUserData", new object[] {
						getSupportedGenericUserData1}, callback, asyncState);
		}
		
        public getSupportedGenericUserDataResponse EndgetSupportedGenericUserData(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((getSupportedGenericUserDataResponse)(results[0]));
		}
		
		public void getSupportedGenericUserDataAsync(getSupportedGenericUserData getSupportedGenericUserData1) {
			this.getSupportedGenericUserDataAsync(getSupportedGenericUserData1, null);
		}
		
		public void getSupportedGenericUserDataAsync(getSupportedGenericUserData getSupportedGenericUserData1, object userState) {
			if ((this.getSupportedGenericUserDataOperationCompleted == null)) {
				this.getSupportedGenericUserDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSupportedGenericUserDataOperationCompleted);
			}
			this.InvokeAsync("getSupportedGenericUserData", new object[] {
						getSupportedGenericUserData1}, this.getSupportedGenericUserDataOperationCompleted, userState);
		}
		
		private void OngetSupportedGenericUserDataOperationCompleted(object arg) {
			if ((this.getSupportedGenericUserDataCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getSupportedGenericUserDataCompleted(this, new getSupportedGenericUserDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		public new void CancelAsync(object userState) {
			base.CancelAsync(userState);
		}
	}
}
