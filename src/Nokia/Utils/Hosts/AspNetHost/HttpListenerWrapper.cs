using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Web;

namespace Nokia.Utils.Hosts.AspNetHost
{
	/// <summary>
	/// A non-static class used by the Controller class
	/// to open a new AppDomain for hosting an ASP.NET application
	/// (being an application that is served by the HttpRuntime).
	/// </summary>
	/// <seealso cref="Controller"/>
    public class HttpListenerWrapper : MarshalByRefObject, IDisposable
	{
        public HttpListenerWrapper()
		{
		}

        // creates and initializes the HttpListener instance
        public AppDomain Init(IEnumerable<string> prefixes, string vdir, string pdir)
        {
            // before doing anything, clean up. this allows the Host to be reused.
            if (listener != null && listener.IsListening)
            {
                // Closing the old listener first frees its prefixes before the new listener
                // registers them.
                listener.Close();
            }

            // start the new listener
            virtualDir = vdir;
            physicalDir = pdir;
            listener = new HttpListener();
            foreach(string prefix in prefixes)
            {
                listener.Prefixes.Add(prefix);
            }
            // Start must come before the pump thread runs, or GetContext would fail on a listener
            // that is not started.
            listener.Start();
            
            pumpThread = new Thread(ProcessRequests);
            pumpThread.Start();

            // Returns the domain this wrapper lives in, so a caller in another domain can find it.
            return AppDomain.CurrentDomain;
        }

        // This method is to loop to read incoming requests.
        public void ProcessRequests()
        {
            // A failed request is traced and the loop goes on; it ends once the listener stops.
            while (true)
            {
                try
                {
                    // GetContext blocks until a request arrives; closing or aborting the listener
                    // makes it throw.
                    HttpListenerContext httpCtx = listener.GetContext();
                    Console.WriteLine(".");

                    // process the incoming request
                    currentRequest = new HttpListenerWorkerRequest(httpCtx, virtualDir, physicalDir);
                    // Requests are handled one at a time on this single thread.
                    HttpRuntime.ProcessRequest(currentRequest);
                }
                catch (Exception ex)
                {
                    // An exception caused by Dispose is expected and is swallowed without tracing.
                    if (aborting)
                    {
                        return;
                    }
                    Trace.TraceError(ex.Message);
                    if (!listener.IsListening)
                    {
                        return;
                    }
                }
            }
        }

	    /// <summary>
	    /// gets a value indicating whether this Host instance has been properly initialized.
        /// This is a cross-appdomain call because the HttpListener does not get marshalled.
	    /// </summary>
		public bool IsInitialized
		{
			// This throws NullReferenceException if Init has not yet been called.
			get { return listener.IsListening; }
		}

		/// <summary>
		/// Stops serving requests and releases the listener and the HTTP runtime.
		/// </summary>
        public void Dispose()
        {
            // The flag is set before the abort, so the pump's catch block sees it.
            aborting = true;
            // this call may take a few seconds to return, but it will. There is no pump thread
            // when Init failed before starting it.
            if (pumpThread != null)
            {
                pumpThread.Abort();
            }
            listener.Prefixes.Clear();
            listener.Abort();
            HttpRuntime.Close();
        }


        // the HttpListener instance
        private HttpListener listener;
        // the virtual root
        private string virtualDir;
        // the physical root
        private string physicalDir;
        // non-null if a thread is running serving HTTP requests
        private Thread pumpThread;
        // set to true in 'Dispose' to quiet the ProcessRequests thread
        private volatile bool aborting;
        // the underlying request object
        private HttpListenerWorkerRequest currentRequest;
	}                 
}
