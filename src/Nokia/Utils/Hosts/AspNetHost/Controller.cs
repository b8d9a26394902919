#region Using Directives
using System;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Web.Hosting;
#endregion

namespace Nokia.Utils.Hosts.AspNetHost
{
    /// <summary>
    /// Controller class used for the host functionality.
    /// </summary>
    internal class Controller : IDisposable
    {
        #region class variables
        /// <summary>
        /// Holds a proxy to a wrapper created inside the ASP.NET application domain, so calls on it
        /// cross the domain boundary.
        /// </summary>
        private HttpListenerWrapper listener;

        /// <summary>
        /// Set once by the constructor and only read after that; the listener prefix is built from
        /// it.
        /// </summary>
        private int listenerPortNumber;

        private bool disposed = false;

        /// <summary>
        /// The domain returned by Init; Dispose unloads it and it stays null until StartListening
        /// has run.
        /// </summary>
        private AppDomain listenersAppDomain;
        #endregion

        #region Private Methods
        /// <summary>
        /// Checks wether the object is disposed already. If it is it throws ObjectDisposedException.
        /// </summary>
        private void CheckDisposed()
        {
            if (this.disposed == true)
            {
                // The object name passed is the literal text "this", not the type name.
                throw new ObjectDisposedException("this");
            }
        }

        /// <summary>
        /// Configures a HTTP listener, the listener will listen incoming calls.
        /// </summary>
        private void ConfigureListener()
        {
            string applicationVirtualPath = "/";
            string applicationVirtualPhysicalPath = System.IO.Directory.GetCurrentDirectory();

            // create a new AppDomain to create the ApplicationHost, to be used in the HTTP listener.
            // the AppDomain will be unloaded in the Dispose method
            listener = (HttpListenerWrapper)
                    ApplicationHost.CreateApplicationHost(typeof(HttpListenerWrapper),
                            applicationVirtualPath, applicationVirtualPhysicalPath);
            string[] prefixes = new string[] { string.Format("http://localhost:{0}/", listenerPortNumber) };

            // The virtual and physical paths must match the ones passed to CreateApplicationHost
            // so both sides describe the same application.
            listenersAppDomain = listener.Init(prefixes, applicationVirtualPath, applicationVirtualPhysicalPath);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        internal Controller(System.UInt16 listenerPortNumber)
        {
            // A UInt16 can never be negative, so this check never throws and every value from 0 to
            // 65535 is accepted.
            if (listenerPortNumber < 0)
            {
                throw new ArgumentOutOfRangeException("listenerPortNumber");
            }
            this.listenerPortNumber = listenerPortNumber;
        }

        #endregion

        #region StartListening
        /// <summary>
        /// Starts HTTP Listener
        /// </summary>
        internal void StartListening()
        {
            CheckDisposed();

            // Calling again is allowed when a previous listener exists but did not finish
            // initializing; in that case a new host is configured over it.
            if (listener != null)
            {
                if (listener.IsInitialized)
                {
                    throw new InvalidOperationException("The listener is already in listening state.");
                }
            }
            ConfigureListener();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Widens the stored 16-bit port to Int32 so callers see a plain integer.
        /// </summary>
        internal Int32 PortNumber
        {
            get
            {
                CheckDisposed();
                return listenerPortNumber;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes this object. The listening is stopped and the AppDoman used in NSL side
        /// for Connection Interaction is unloaded.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose does nothing.
            if (this.disposed == true)
            {
                return;
            }
            if (listener != null)
            {
                // The listener is released before its domain is unloaded, so it can stop while its
                // domain still exists.
                listener.Dispose();
            }
            listener = null;

            // app domain might be null if StartListening has not been called.
            if (listenersAppDomain != null)
            {
                // Failures while unloading are swallowed so that disposal still ends with the
                // object marked as disposed.
                try
                {
                    // unload connection handling app domain
                    AppDomain.Unload(listenersAppDomain);
                }
                catch (Exception)
                {

                }
            }

            this.disposed = true;
        }
        #endregion
    }
}
