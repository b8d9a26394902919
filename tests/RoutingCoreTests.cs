/*
 * Unit tests for the operations container, which pairs an action ID registered at Begin time with
 * the result, failure or progress that arrives for it later. Each test registers an operation
 * under a fresh GUID and then drives it by completing it, failing it, letting it time out or
 * sending progress. The test then checks what the waiter, callback or exception sees. xUnit builds
 * a new class instance for each test, so each test gets its own container. The last two tests
 * cover the connection manager and the server's refusal of callbacks for unknown actions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Data;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Messaging.Module.v22.Server;
using Nokia.Omsi.Internal.Utils;
using Xunit;

namespace Nokia.Omsi.Tests
{
    /// <summary>
    /// The rules of the operations container, which every Begin/End pair rests on.
    /// </summary>
    public class RoutingCoreTests
    {
        /// <summary>
        /// Tracing is switched off, and one tracer is shared by every test instance.
        /// </summary>
        private static readonly ThreadSafeTracer Tracer = new ThreadSafeTracer("Nokia.Omsi.Tests", SourceLevels.Off, 0);

        private readonly OperationsContainer operations = new OperationsContainer(Tracer);

        /// <summary>
        /// Registers a pending operation whose async state is "state", so a test can check
        /// AsyncState. Returning the arguments lets a test compare AsyncResult identity with what
        /// the callback receives.
        /// </summary>
        private MessageRoutingParameters<string> Register(Guid actionId, AsyncCallback callback)
        {
            var args = new MessageRoutingParameters<string>(actionId, new AsyncResult<string>(callback, "state", actionId, null));
            this.operations.RegisterOperation(args);
            return args;
        }

        [Fact]
        public void CompletedOperationGivesItsValueAndRunsTheCallback()
        {
            var actionId = Guid.NewGuid();
            var called = new ManualResetEvent(false);
            IAsyncResult seen = null;
            var args = this.Register(actionId, r => { seen = r; called.Set(); });

            this.operations.SetOperationAsComplete(actionId, "value", true);

            Assert.Equal("value", this.operations.WaitOperationCompletion<string>(actionId));
            // The callback may run on another thread, so the test waits up to five seconds on the
            // event instead of assuming it already ran.
            Assert.True(called.WaitOne(5000));
            Assert.Same(args.AsyncResult, seen);
            Assert.True(seen.IsCompleted);
            Assert.Equal("state", seen.AsyncState);
        }

        [Fact]
        public void FailedActionMakesTheWaiterThrowOmsiException()
        {
            var actionId = Guid.NewGuid();
            this.Register(actionId, null);
            // The description is set before the failure, and the test expects it to be carried
            // onto the thrown exception.
            this.operations.SetUserInteractionDescription(actionId, "Insert SIM");

            this.operations.SetOperationAsFailed(actionId, new ActionFailed(5, "Test failed."));

            var e = Assert.Throws<OmsiException>(() => this.operations.WaitOperationCompletion<string>(actionId));
            Assert.Equal(5, e.ResultCode);
            Assert.Contains("Test failed.", e.Message);
            Assert.Equal("Insert SIM", e.UserInteractionDescription);
        }

        [Fact]
        public void WaitTimesOutAndTheLateResultFindsNoOperation()
        {
            var actionId = Guid.NewGuid();
            this.Register(actionId, null);

            // Nothing completes the operation, so the 50 ms wait throws. The next two asserts show
            // the timed-out wait also removed the entry, so a late result is refused instead of
            // stored.
            Assert.Throws<TimeoutException>(() => this.operations.WaitOperationCompletion<string>(actionId, TimeSpan.FromMilliseconds(50)));
            Assert.False(this.operations.Contains(actionId));
            Assert.Throws<InvalidOperationException>(() => this.operations.SetOperationAsComplete(actionId, "late", false));
        }

        [Fact]
        public void ActionIdIsRegisteredAgainOnlyAfterItsWaitReturned()
        {
            var actionId = Guid.NewGuid();
            this.Register(actionId, null);
            // A second registration under an ID that is still pending is refused.
            Assert.Throws<InvalidOperationException>(() => this.Register(actionId, null));

            this.operations.SetOperationAsComplete(actionId, "first", false);
            Assert.Equal("first", this.operations.WaitOperationCompletion<string>(actionId));

            // Once the first wait has returned, the same ID can be registered again.
            this.Register(actionId, null);
            this.operations.SetOperationAsComplete(actionId, "second", false);
            Assert.Equal("second", this.operations.WaitOperationCompletion<string>(actionId));
        }

        [Fact]
        public void ProgressReportReachesOnlyItsOwnAction()
        {
            var reached = new List<string>();
            // Each operation's progress delegate wraps the report in ProgressEventArgs and calls
            // its own handler, which records "name:activity". The reports go to b first and then
            // to a, so the expected order shows each report reached only its target.
            MessageRoutingParameters<string> Args(string name) => new MessageRoutingParameters<string>(Guid.NewGuid(),
                (id, report, handler) => handler(this, new ProgressEventArgs(report)), (s, e) => reached.Add(name + ":" + e.ProgressReport.ActivityName), null);
            var a = Args("a");
            var b = Args("b");
            this.operations.RegisterOperation(a);
            this.operations.RegisterOperation(b);

            this.operations.SendProgressReport(b.ActionId, new ProgressReport(1, "half", 50, 50));
            this.operations.SendProgressReport(a.ActionId, new ProgressReport(1, "done", 100, 100));

            Assert.Equal(new[] { "b:half", "a:done" }, reached);
        }

        [Fact]
        public void ConnectionManagerUpdatesItsConnectionsInPlace()
        {
            var manager = new ConnectionManager(Tracer);
            manager.UpdateStatus(new ConnectionDTO("P1", false, "port 1"));
            Connection p1 = manager.GetConnection("P1");

            // Resetting with an ID that is already known updates the existing Connection object in
            // place, and P2 is added.
            manager.ResetConnections(new[] { new ConnectionDTO("P1", true, "port 1 again"), new ConnectionDTO("P2", true, "port 2") });
            Assert.Same(p1, manager.GetConnection("P1"));
            Assert.True(p1.PhoneConnected);
            Assert.Equal("port 1 again", p1.Description);

            manager.UpdateStatus(new ConnectionDTO("P1", false, "port 1"));
            Assert.False(p1.PhoneConnected);

            // A reset list without P1 removes P1 from the manager.
            manager.ResetConnections(new[] { new ConnectionDTO("P2", true, "port 2") });
            Assert.Equal(new[] { "P2" }, manager.GetConnections().Select(c => c.Id));
        }

        [Fact]
        public void CallbackForAnUnknownActionIsRefused()
        {
            // A ping result for an action ID that was never registered is refused.
            Assert.Throws<InvalidOperationException>(() => new ModuleRetrieverServer().pingResult(new pingResult { actionID = Guid.NewGuid().ToString() }));
        }
    }
}
