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
        /// The listener is started before the remoting config is loaded; the tracer argument is not
        /// used.
        /// </summary>
        internal AspNetServerHost(ThreadSafeTracer tracer, ushort listeningPortNumber)
        {
            controller = new Controller(listeningPortNumber);
            controller.StartListening();

            System.Runtime.Remoting.RemotingConfiguration.Configure("ModuleRetrieverServer.config", true);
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
                // A second Dispose throws ObjectDisposedException, inside the lock.
                CheckDisposed();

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
