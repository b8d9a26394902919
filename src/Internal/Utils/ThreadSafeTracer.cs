using System;
using System.Diagnostics;
using System.Globalization;

namespace Nokia.Omsi.Internal.Utils
{
    /// <summary>
    /// Writes trace events through a <see cref="TraceSource"/>; every call is serialized, so
    /// the router's callback threads and the caller's thread can share one tracer.
    /// </summary>
    internal sealed class ThreadSafeTracer
    {
        #region Member variables
        /// <summary>
        /// The trace source that receives the events.
        /// </summary>
        private readonly TraceSource traceSource;

        /// <summary>
        /// The id written with every event, so several instances can be told apart.
        /// </summary>
        private readonly int traceId;

        /// <summary>
        /// Serializes the access to the trace source.
        /// </summary>
        private readonly object traceLock = new object();
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="name">Name of the trace source, as configured in the application's configuration.</param>
        /// <param name="defaultLevel">Levels traced when the configuration names none.</param>
        /// <param name="traceId">Id written with every event.</param>
        internal ThreadSafeTracer(string name, SourceLevels defaultLevel, int traceId)
        {
            this.traceSource = new TraceSource(name, defaultLevel);
            this.traceId = traceId;
        }
        #endregion

        #region Tracing
        /// <summary>
        /// Traces a verbose message.
        /// </summary>
        /// <param name="format">Message or composite format string.</param>
        /// <param name="args">Format arguments.</param>
        internal void TraceVerbose(string format, params object[] args)
        {
            this.Trace(TraceEventType.Verbose, format, args);
        }

        /// <summary>
        /// Traces an informational message.
        /// </summary>
        /// <param name="format">Message or composite format string.</param>
        /// <param name="args">Format arguments.</param>
        internal void TraceInformation(string format, params object[] args)
        {
            this.Trace(TraceEventType.Information, format, args);
        }

        /// <summary>
        /// Traces an error message.
        /// </summary>
        /// <param name="format">Message or composite format string.</param>
        /// <param name="args">Format arguments.</param>
        internal void TraceError(string format, params object[] args)
        {
            this.Trace(TraceEventType.Error, format, args);
        }

        /// <summary>
        /// Traces an exception as an error, with its stack trace.
        /// </summary>
        /// <param name="exception">The exception to trace.</param>
        internal void TraceException(Exception exception)
        {
            this.Trace(TraceEventType.Error, "{0}", new object[] { exception });
        }

        /// <summary>
        /// Formats the message only when the event type is traced at all.
        /// </summary>
        private void Trace(TraceEventType eventType, string format, object[] args)
        {
            lock (this.traceLock)
            {
                if (!this.traceSource.Switch.ShouldTrace(eventType))
                {
                    return;
                }

                string message = (args == null || args.Length == 0)
                    ? format
                    : string.Format(CultureInfo.InvariantCulture, format, args);
                this.traceSource.TraceEvent(eventType, this.traceId, message);
            }
        }
        #endregion
    }
}
