using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml;
using Nokia.Omsi.Data;
using Nokia.Omsi.Framework;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Messaging.Module.v22;
using Nokia.Omsi.Internal.Messaging.Module.v22.Server;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Module.v22;
using Nokia.Utils.Hosts.AspNetHost;
using Xunit;
using Wire = Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes;

namespace Nokia.Omsi.Tests
{
    /// <summary>
    /// The jobs, through OmsiFramework, the module and the feature classes against the NSL
    /// stand-in, then the rules they rest on. The session-ending tests run last ([Order]).
    /// </summary>
    [Collection("nsl"), TestCaseOrderer("Nokia.Omsi.Tests.ByOrder", "Nokia.Omsi.Tests")]
    public class ModuleTests
    {
        private static readonly PhoneIdentifier Id1 = new PhoneIdentifier("111111111111111", "", "");
        private static readonly PhoneIdentifier Id2 = new PhoneIdentifier("222222222222222", "", "");
        private readonly NslFixture f;
        private readonly OmsiModule module;
        private readonly ModuleMessageRouter router;

        public ModuleTests(NslFixture fixture)
        {
            this.f = fixture;
            this.module = fixture.Module;
            this.router = fixture.Module.ModuleMessageRouter;
        }

        private Connection P1 => this.f.Phone("P1");

        private Connection P2 => this.f.Phone("P2");

        /// <summary>Begin with an AsyncCallback: the callback gets the call's IAsyncResult; returns End's value.</summary>
        private static T ViaCallback<T>(Func<AsyncCallback, IAsyncResult> begin, Func<IAsyncResult, T> end)
        {
            var called = new ManualResetEvent(false);
            IAsyncResult seen = null;
            IAsyncResult result = begin(r => { seen = r; called.Set(); });
            Assert.True(called.WaitOne(NslFixture.Wait));
            Assert.Same(result, seen);
            return end(result);
        }

        private static Log<string> Progress(Action<EventHandler<ProgressEventArgs>> subscribe)
        {
            var log = new Log<string>();
            subscribe((s, e) => log.Add(e.ProgressReport.ActivityName));
            return log;
        }

        private static XmlDocument Text(string text)
        {
            var document = new XmlDocument();
            document.LoadXml("<data/>");
            document.DocumentElement.InnerText = text;
            return document;
        }

        // ---- Jobs ----

        [Fact]
        public void GetModuleGivesOneModuleWithItsCompanionsAndHoldsOneNslReference()
        {
            Assert.Same(this.module, this.f.Framework.GetModule());
            Assert.NotNull(this.f.Framework.GetOmsiExtended());
            Assert.NotNull(this.f.Framework.GetDataPackageManagement());
            Assert.NotNull(this.f.Framework.GetDownloadManager());
            Assert.True(this.f.Framework.IsNslLoaded);
            Assert.Equal(this.f.BaseReferences + 1, this.f.Framework.GetNslReferenceCount());
        }

        [Fact]
        public void PingAnswersBlockingAndThroughAnAsyncCallback()
        {
            Assert.True(this.module.Ping());
            Assert.True(ViaCallback(cb => this.module.BeginPing(cb, null), this.module.EndPing));
        }

        [Fact]
        public void LoginOpensASessionAndReportsItsProgress()
        {
            Assert.False(string.IsNullOrEmpty(this.module.SessionId));
            Assert.Contains("login started", this.f.LoginProgress.Items);
            Assert.Contains("login completed", this.f.LoginProgress.Items);
        }

        [Fact]
        public void GetAllPhoneModelsListsTheServersModels()
        {
            var models = this.module.GetAllPhoneModels();
            Assert.Equal(new[] { "Alpha 1", "Beta 2" }, models.Select(m => m.ModelName).OrderBy(n => n));
            Assert.All(models, m => Assert.NotEmpty(m.ModelImage));
        }

        [Fact]
        public void GetAllConnectionsListsThePhonesThatPhoneConnectedReported()
        {
            Assert.Equal(new[] { "P1", "P2" }, this.module.GetAllConnections().Select(c => c.Id).OrderBy(n => n));
            Assert.True(this.f.Connected.Shows(c => c.Id == "P1" && c.PhoneConnected));
            Assert.True(this.f.Connected.Shows(c => c.Id == "P2" && c.PhoneConnected));
        }

        [Fact]
        public void GetConnectionProcedureGivesTheModelsProcedure()
        {
            var procedure = this.module.GetConnectionProcedure("Alpha 1", ConnectionProcedureUseCases.Recovery);
            Assert.Equal("Remove the battery.", procedure.DocumentElement.InnerText);
        }

        [Fact]
        public void PhoneInfoReadsWithAndWithoutUpdateInformation()
        {
            var info = new PhoneInfo(this.module, this.P1);
            var read = info.Read(true);
            Assert.Equal("Alpha 1", read.PhoneInformation.ModelName);
            Assert.Equal("111111111111111", read.PhoneInformation.PhoneId.ImeiNumber);
            Assert.Equal(16, read.PhoneInformation.ModelImage.Width);
            Assert.Equal(new[] { "contacts", "photos" }, read.PhoneInformation.PartialBackupOptions.Select(o => o.OptionId));
            Assert.Equal("A-2.0", read.UpdateInformation.DefaultFirmwareVersion.FirmwareVersionId);
            Assert.Null(ViaCallback(cb => info.BeginRead(false, cb, null), info.EndRead).UpdateInformation);
        }

        [Fact]
        public void UsageInformationReadsTheCounters()
        {
            var usage = new UsageInformation(this.module, this.P1, Id1).Read();
            Assert.Equal(120, usage.TalkTime);
            Assert.Equal(3000, usage.OperationTime);
        }

        [Fact]
        public void PhoneSelfTestRunsAndGivesTheFullResult()
        {
            var result = new PhoneSelfTest(this.module, this.P1).Run();
            Assert.True(result.TestResult);
            Assert.Equal("selfTestResult", result.FullResult.DocumentElement.Name);
        }

        [Fact]
        public void RecoveryUpdateInformationReadsTheModelsVersions()
        {
            var update = new RecoveryUpdateInformation(this.module, this.P1).Read("Alpha 1");
            Assert.Equal(new[] { "A-1.5", "A-2.0" }, update.FirmwareVersions.Select(v => v.FirmwareVersionId));
            Assert.Equal("A-2.0", update.DefaultFirmwareVersion.FirmwareVersionId);
            Assert.Equal(FirmwareUpdateRecommended.Recommended, update.FirmwareUpdateRecommended);
            var own = new RecoveryUpdateInformation(this.module, this.P1).Read();
            Assert.Equal("A-2.0", own.DefaultFirmwareVersion.FirmwareVersionId);
        }

        /// <summary>Guards a mend: the base64 writer was cut short, so the text's end was lost.</summary>
        [Fact]
        public void SettingsReadsDefinitionAndValuesAndSetSendsTheWholeText()
        {
            var settings = new Settings(this.module, this.P1, Id1);
            var supported = settings.GetSupportedSettings(true);
            Assert.Equal(2, supported.SettingsDefinition.DocumentElement.ChildNodes.Count);
            Assert.Equal("settings", supported.DefaultSettings.DocumentElement.Name);
            var network = settings.GetSettings(new[] { "network" }).SettingsValues.DocumentElement;
            Assert.Equal(new[] { "network" }, network.ChildNodes.Cast<XmlNode>().Select(n => n.Name));

            const string Text28Bytes = "apn=ä.example;brightness=40";
            settings.SetSettings(Text(Text28Bytes));
            Assert.Equal(Text28Bytes, settings.GetSettings(new string[0]).SettingsValues.DocumentElement.InnerText);

            // Guards a mend: only the text was sent, so the markup was lost.
            var values = new XmlDocument();
            values.LoadXml("<settings><network apn=\"other.example\"/><display brightness=\"50\"/></settings>");
            settings.SetSettings(values);
            Assert.Equal(values.OuterXml, settings.GetSettings(new string[0]).SettingsValues.DocumentElement.OuterXml);
        }

        /// <summary>Guards a mend: the request lacked actionID/sessionID and never completed. The
        /// data file's chunk size (40 bytes) makes the document come in several messages.</summary>
        [Fact]
        public void GenericUserDataListsAndGetsTheItemsInSeveralChunks()
        {
            var data = new GenericUserData(this.module, this.P1, Id1);
            Assert.Equal(new[] { "contacts", "notes" }, data.GetSupportedGenericUserData().Result);
            var progress = Progress(h => data.ProgressEvent += h);
            var items = ViaCallback(cb => data.BeginGetGenericUserData(new[] { "contacts", "notes" }, cb, null), data.EndGetGenericUserData);
            Assert.Equal(new[] { "contacts", "notes" }, items.DocumentElement.ChildNodes.Cast<XmlElement>().Select(e => e.GetAttribute("name")));
            Assert.Equal("Buy milk", items.DocumentElement.LastChild.InnerText);
            Assert.True(progress.Count(n => n == "getGenericUserData completed") > 2);
        }

        /// <summary>Guards two mends: no data was sent, then only its text without the markup.
        /// The document is 74 bytes long, so the base64 ends in a partial group.</summary>
        [Fact]
        public void SetGenericUserDataSendsTheWholeDocument()
        {
            var userData = new XmlDocument();
            userData.LoadXml("<omsiuserdata><userdata name=\"contacts\">QW5uYQ==</userdata></omsiuserdata>");
            new GenericUserData(this.module, this.P1, Id1).SetGenericUserData(userData);
            Assert.True(this.f.Lines.Shows(l => l == "RECEIVED setGenericUserData P1 0 " + userData.OuterXml));
        }

        /// <summary>Guards a mend: the event was never registered.</summary>
        [Fact]
        public void ModuleUpgradeStatusChangedFiresAfterLogin()
        {
            Assert.True(this.f.Upgrades.Shows(t => t == TimeSpan.FromSeconds(75)));
        }

        [Fact]
        public void FailedActionEndsInOmsiExceptionWithItsResultCode()
        {
            var e = Assert.Throws<OmsiException>(() => new Settings(this.module, this.P2, Id2).GetSupportedSettings(false));
            Assert.Equal(42, e.ResultCode);
            Assert.Equal("Settings store is locked.", e.Message);
        }

        [Fact]
        public void UserQuestionAnsweredThroughTheFeaturesEvent()
        {
            this.module.TreatUserInteractionsAsException = false;
            var info = new PhoneInfo(this.module, this.P2);
            UserInteraction asked = null;
            info.UserInteractionEvent += (s, e) => { asked = e.UserInteraction; e.ChoiceIdResult = 4; };
            var progress = Progress(h => info.ProgressEvent += h);
            var read = info.Read(false).PhoneInformation;
            Assert.Equal("Beta 2", read.ModelName);
            Assert.Empty(read.PartialBackupOptions);
            Assert.Equal("Identify phone", asked.DialogTitle);
            Assert.Equal(ChoiceSet.ABORT_RETRY_IGNORE, asked.ChoiceSet);
            Assert.Equal(new[] { "Pick retry or ignore." }, asked.Texts);
            Assert.Contains("User answered choice 4", progress.Items);
        }

        /// <summary>The automatic reply per choice set: YES_NO gets 2, RETRY_ABORT 6; ABORT gets 0,
        /// the question's abort choice, so the action ends as aborted and names the dialog.</summary>
        [Fact]
        public void UserQuestionsAnsweredAutomaticallyPerChoiceSet()
        {
            this.module.TreatUserInteractionsAsException = true;
            try
            {
                var test = new PhoneSelfTest(this.module, this.P2);
                var progress = Progress(h => test.ProgressEvent += h);
                Assert.False(test.Run().TestResult);
                Assert.Contains("User answered choice 2", progress.Items);

                var usage = new UsageInformation(this.module, this.P2, Id2);
                progress = Progress(h => usage.ProgressEvent += h);
                Assert.Equal(5, usage.Read().TalkTime);
                Assert.Contains("User answered choice 6", progress.Items);

                var e = Assert.Throws<OmsiException>(() => new Settings(this.module, this.P2, Id2).GetSettings(new string[0]));
                Assert.Equal(10, e.ResultCode);
                Assert.Contains("Command aborted.", e.Message);
                Assert.Equal("Settings locked", e.UserInteractionDescription);
            }
            finally
            {
                this.module.TreatUserInteractionsAsException = false;
            }
        }

        /// <summary>No public caller: the router itself, with routing parameters built as the features build them.</summary>
        [Fact]
        public void CallbackServiceRoutesBackupRestoreAndUpdatePhoneResults()
        {
            var feature = new PhoneInfo(this.module, this.P1);
            var progress = new Log<string>();
            MessageRoutingParameters<T> Args<T>()
            {
                var id = Guid.NewGuid();
                return new MessageRoutingParameters<T>(id, feature.ProgressCallback, (s, e) => progress.Add(e.ProgressReport.ActivityName),
                    new AsyncResult<T>(null, null, id, null), feature.UserInteractionCallback, null);
            }

            var backup = Args<BackupUserDataResult>();
            this.router.BackupUserData(backup, this.P1, Id1, true, null);
            var saved = this.router.WaitBackupUserDataResult(backup.ActionId);
            Assert.Equal(new[] { "photos" }, saved.FailedSettings);

            var restore = Args<RestoreUserDataResult>();
            this.router.RestoreUserData(restore, this.P1, Id1, saved.BackupId, KeepBackupData.Keep);
            Assert.Empty(this.router.WaitRestoreUserDataResult(restore.ActionId).FailedSettings);

            var update = Args<string>();
            this.router.UpdatePhone(update, this.P1, new UpdatePhoneParameters(Id1, "A-2.0", saved.BackupId, false, 1, false, "Alpha 1"));
            this.router.WaitUpdatePhoneResult(update.ActionId);
            Assert.Contains("Installing firmware 2.0", progress.Items);
        }

        [Fact]
        public void CallbackServiceRoutesTheCancelActionResultAndTheCancelledActionFails()
        {
            this.module.TreatUserInteractionsAsException = false;
            int asked = this.f.Lines.Count(l => l.Contains("<- userInteraction to"));
            var test = new PhoneSelfTest(this.module, this.P2);
            var running = test.BeginRun(null, null);
            Assert.True(NslFixture.Eventually(() => this.f.Lines.Count(l => l.Contains("<- userInteraction to")) > asked));

            var id = Guid.NewGuid();
            this.router.CancelAction(new MessageRoutingParameters<string>(id, new AsyncResult<string>(null, null, id, null)),
                ((AsyncResult<PhoneSelfTestResult>)running).ActionId.ToString());
            this.router.WaitCancelActionResult(id);
            Assert.Equal(10, Assert.Throws<OmsiException>(() => test.EndRun(running)).ResultCode);
        }

        // ---- Rules ----

        [Fact]
        public void DefaultFirmwareMissingFromTheFirmwareListIsRefused()
        {
            var result = new getRecoveryUpdateInformationResult
            {
                actionID = Guid.NewGuid().ToString(),
                updateInformation = new Wire.UpdateInformation
                {
                    firmwareVersions = new[] { new Wire.FirmwareVersion { firmwareVersionID = "A-1.5" } },
                    defaultFirmwareVersionID = "A-9.9"
                }
            };
            Assert.Throws<ArgumentException>(() => this.router.GetRecoveryUpdateInformationResult(new Guid(result.actionID), result));
        }

        [Fact]
        public void LoaderHandsOutEndpointsCountsReferencesAndRefusesAnUnknownNamespace()
        {
            var tracer = new ThreadSafeTracer("Nokia.Omsi.Tests", SourceLevels.Off, 0);
            var location = Location.GetOmsiLocation(LocationId.Windows);
            Loader Loader(string module) => new Loader(location, module, NslConsts.NSL_NAMESPACE_OMSI_EX_1,
                NslConsts.NSL_NAMESPACE_DATAPACKAGE_MAN_1, NslConsts.NSL_NAMESPACE_DOWNLOAD_MANAGER_1, tracer);
            var loader = Loader(NslConsts.NSL_NAMESPACE_OMSI_MODULE_22);
            int before = loader.GetNslReferenceCount();

            loader.LoadNsl(LoadOptions.None);
            loader.LoadNsl(LoadOptions.None);
            Assert.Equal(before + 1, loader.GetNslReferenceCount());
            Assert.Equal("http://localhost:8090/module", loader.GetModuleEndpoint());
            Assert.Equal(8091, loader.GetModuleListeningPortNumber());
            Assert.Equal(0, loader.GetExtendedListeningPortNumber());
            Assert.Equal("http://localhost:8090/downloadmanager", loader.GetDownloadManagerEndpoint());

            loader.UnloadNsl(UnloadOptions.None);
            Assert.False(loader.IsNslLoaded);
            Assert.Equal(before, loader.GetNslReferenceCount());
            Assert.Throws<InvalidOperationException>(() => loader.GetModuleEndpoint());

            Assert.Throws<InvalidOperationException>(() => Loader("omsi.unknown.9.9").LoadNsl(LoadOptions.None));
            Assert.Equal(before, loader.GetNslReferenceCount());
        }

        /// <summary>Guards a mend: disposing a listener whose start failed threw. The module's own
        /// listener holds the port, and goes on serving.</summary>
        [Fact]
        public void CallbackListenerOnABusyPortFailsToStartAndStillDisposes()
        {
            var controller = new Controller(8091);
            Assert.ThrowsAny<Exception>(() => controller.StartListening());
            controller.Dispose();
            Assert.True(this.module.Ping());
        }

        /// <summary>Guards a mend: a request that the service failed to take ended its loop, so no
        /// callback came through after it.</summary>
        [Fact]
        public void CallbackServiceGoesOnAfterARequestItFailsToTake()
        {
            var request = WebRequest.Create("http://localhost:8091/a:b");
            request.Timeout = 2000;
            Assert.Throws<WebException>(() => request.GetResponse());

            Assert.True(ViaCallback(cb => this.module.BeginPing(cb, null), this.module.EndPing));
        }

        // ---- End of the session: last, in this order ----

        [Fact, Order(1)]
        public void LogoutEndsTheSession()
        {
            this.module.Logout();
            Assert.False(this.router.IsSessionEstablished);
            Assert.Throws<InvalidOperationException>(() => this.module.GetAllConnections());
        }

        [Fact, Order(2)]
        public void LoginRefusesAnUnknownModeAndASecondLoginAndTakesBothModes()
        {
            if (this.router.IsSessionEstablished)
            {
                this.module.Logout();
            }

            Assert.Throws<ArgumentOutOfRangeException>(() => this.module.Login(NslFixture.Account((Mode)7)));
            this.module.Login(NslFixture.Account(Mode.Offline));
            Assert.True(this.router.IsSessionEstablished);
            this.module.Logout();
            this.module.Login(NslFixture.Account(Mode.Online));
            Assert.Throws<InvalidOperationException>(() => this.module.Login(NslFixture.Account()));
        }

        /// <summary>Guards a mend: a refused shutdown in Dispose left the router and the NSL held.
        /// The second session is one that the server no longer knows, as after its restart, so
        /// Dispose's shutdown is refused.</summary>
        [Fact, Order(3)]
        public void ShutdownEndsTheSessionAndDisposeReleasesTheRouterAndTheNslEvenWhenItsShutdownIsRefused()
        {
            if (!this.router.IsSessionEstablished)
            {
                this.module.Login(NslFixture.Account());
            }

            // The stand-in logs each request it takes on stderr; the references line logged after
            // Dispose shows that the log has caught up with everything Dispose sent.
            Func<string, int> count = text => this.f.Lines.Count(l => l.Contains(text));
            this.module.Shutdown(TimeSpan.FromSeconds(10));
            Assert.False(this.router.IsSessionEstablished);
            Assert.True(NslFixture.Eventually(() => count("-> shutDownModule") == 1));

            const string Forgotten = "session-the-server-forgot";
            typeof(ModuleMessageRouter).GetField("sessionId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.router, Forgotten);
            this.f.Framework.Dispose();
            Assert.Throws<InvalidOperationException>(() => SessionTracker.GetModuleRouter(Forgotten));
            Assert.False(this.f.Framework.IsNslLoaded);
            int logged = count("-> loader references");
            Assert.Equal(this.f.BaseReferences, NslFixture.References());
            Assert.True(NslFixture.Eventually(() => count("-> loader references") > logged));
            Assert.Equal(2, count("-> shutDownModule"));
        }
    }
}
