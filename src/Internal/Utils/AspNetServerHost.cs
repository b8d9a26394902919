using System;
using System.Security.Policy;
using System.Web;
using System.Web.Hosting;
using Nokia.Utils.Hosts.AspNetHost;

namespace Nokia.Omsi.Internal.Utils
{
    /// <summary>
    /// Hosts the ASP.NET server that receives the client SOAP requests and
    /// configures the module retriever remoting channel.
    /// </summary>
    internal class AspNetServerHost : IDisposable
    {
        private Controller controller;
        private bool disposed;
        private void CheckDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("this");
            }
        }
        private Object disposeLock = new Object();
        

        /// <summary>
        /// The listener is started before the remoting config is loaded; if either fails, the
        /// listener is released again and the failure is traced and rethrown.
        /// </summary>
        internal AspNetServerHost(ThreadSafeTracer tracer, ushort listeningPortNumber)
        {
            controller = new Controller(listeningPortNumber);
            try
            {
                controller.StartListening();

                System.Runtime.Remoting.RemotingConfiguration.Configure("ModuleRetrieverServer.config", true);
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                controller.Dispose();
                throw;
            }
        }

        internal int ClientPortNumber
        {
            get
            {
                CheckDisposed();
                return controller.PortNumber;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            lock(disposeLock)
            {
                // A second Dispose does nothing.
                if (disposed)
                {
                    return;
                }

                #pragma warning disable 618        
                    controller.Dispose();
                    System.Runtime.Remoting.Channels.IChannel[] RegChannels =
           System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels;
                    foreach (System.Runtime.Remoting.Channels.IChannel Chann in RegChannels)
                    {
                        // Only the first channel with this name is unregistered, compared ignoring
                        // case.
                        if (Chann.ChannelName.Equals("ModuleRetrieverServerConfig", StringComparison.OrdinalIgnoreCase))
                        {
                            System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(Chann);
                            break;
                        }
                    }
                #pragma warning restore 618        
                    disposed = true;
            }
        }

        #endregion
    }
}
