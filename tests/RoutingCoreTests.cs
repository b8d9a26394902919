using System;
using System.Diagnostics;
using System.Threading;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Utils;
using Xunit;

namespace Nokia.Omsi.Tests
{
    /// <summary>
    /// The rules of the operations container, which every Begin/End pair rests on.
    /// </summary>
    public class RoutingCoreTests
    {
        private readonly OperationsContainer operations =
            new OperationsContainer(new ThreadSafeTracer("Nokia.Omsi.Tests", SourceLevels.Off, 0));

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

            Assert.Throws<TimeoutException>(() => this.operations.WaitOperationCompletion<string>(actionId, TimeSpan.FromMilliseconds(50)));
            Assert.False(this.operations.Contains(actionId));
            Assert.Throws<InvalidOperationException>(() => this.operations.SetOperationAsComplete(actionId, "late", false));
        }

        [Fact]
        public void ActionIdIsRegisteredAgainOnlyAfterItsWaitReturned()
        {
            var actionId = Guid.NewGuid();
            this.Register(actionId, null);
            Assert.Throws<InvalidOperationException>(() => this.Register(actionId, null));

            this.operations.SetOperationAsComplete(actionId, "first", false);
            Assert.Equal("first", this.operations.WaitOperationCompletion<string>(actionId));

            this.Register(actionId, null);
            this.operations.SetOperationAsComplete(actionId, "second", false);
            Assert.Equal("second", this.operations.WaitOperationCompletion<string>(actionId));
        }
    }
}
