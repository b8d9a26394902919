#region using

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Runtime.InteropServices;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Extended.v10;
using Nokia.Omsi.ExtendedDataPackageManagement.v10;
using Nokia.Omsi.ExtendedDownloadManager.v10;
using Nokia.Omsi.Module.v22;

#endregion

namespace Nokia.Omsi.Framework.v22
{
    /// <summary>
    /// Encapsulates the OmsiFrameworkv22. The initialization and un-initialization of the Omsi 2.2 is done within this class. 
    /// 
    /// In general, restrictions imposed by the NSL Server have to be respected. E.g., the NSL Server does not handle
    /// concurrent calls of Omsi or Omsi Extension methods well. Thus, any concurrent subprocedure calls should be implemented
    /// with special attention even though the http server instance, which processes the calls, might not be a singleton.
    /// </summary>
    public sealed class OmsiFramework : IDisposable
    {
        #region Used Objects

        /// <summary>
        /// This member holds the trace id.
        /// </summary>
        private readonly int traceId;

        /// <summary>
        /// There might be some constructors concurrently constructing objects in the same AppDomain. This counter 
        /// provides unique ids for the tracing.
        /// </summary>
        private static int tracerCount = 0;

        /// <summary>
        /// This object is used for synchronizing the access of the static tracerCount member.
        /// </summary>
        private static readonly object TracerLock = new object();
        #endregion

        #region Member Variables
        #region Object members
        /// <summary>
        /// This member holds Module object.
        /// </summary>
        private OmsiModule module;

        /// <summary>
        /// This member holds OmsiExtended object.
        /// </summary>
        private OmsiExtended omsiEx;

        /// <summary>
        /// This member holds DataPackageManagement object.
        /// </summary>
        private DataPackageManagement dataPackageManagement;

        /// <summary>
        /// This member holds DownloadManager object.
        /// </summary>
        private DownloadManager downloadManager;

        /// <summary>
        /// NSL loader object.
        /// </summary>
        private Loader nslLoader;
        #endregion

        /// <summary>
        /// This member holds the information whether the instance have been disposed or not.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// This member holds the tracer.
        /// </summary>
        private ThreadSafeTracer tracer;
        #endregion

        #region Private Methods
        /// <summary>
        /// Checks wether the object is already disposed. If it is it throws ObjectDisposedException.
        /// </summary>
        private void CheckDispose()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException("OmsiFramework");
            }
        }

        /// <summary>
        /// Dispose objects.
        /// </summary>
        /// <param name="options">NSL server unload options.</param>
        /// <param name="disposing">Is disposing.</param>
        private void Dispose(UnloadOptions options, bool disposing)
        {
            try
            {
                // This makes repeated disposal a no-op, including the call from GetModule's
                // failure path after an earlier dispose.
                if (this.disposed)
                {
                    return;
                }

                if (module != null)
                {
                    // The module and the extended object are released before the server is
                    // unloaded, because both talk to it.
                    module.Dispose();
                }

                if (omsiEx != null)
                {
                    omsiEx.Dispose();
                }

                // If this throws, the finally block still marks the object as disposed, so the
                // object is never retried in a half-released state.
                nslLoader.UnloadNsl(options);
            }
            finally
            {
                // Set even on failure, so every public member that checks disposal rejects further
                // use.
                this.disposed = true;
            }
        }

        /// <summary>
        /// Dispose NSL.
        /// </summary>
        /// <param name="disposing">Is disposing.</param>
        private void Dispose(bool disposing)
        {
            Dispose(UnloadOptions.None, disposing);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="omsiLocation"> Specify the Omsi server location identifier.</param>
        public OmsiFramework(LocationId omsiLocation)
            : this(Nokia.Omsi.Framework.Location.GetOmsiLocation(omsiLocation))
        {
        }

        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="omsiLocation"> Specify the Omsi server location.</param>
        private OmsiFramework(Location omsiLocation)
        {
            lock (TracerLock)
            {
                // The lock keeps ids unique when several instances are built at once in the same
                // AppDomain; the first instance gets 0.
                this.traceId = tracerCount++;
            }

            try
            {
                this.tracer = new ThreadSafeTracer("Nokia.Omsi.v22", SourceLevels.Error, this.traceId);

                tracer.TraceInformation("Omsi Framework version 2.2 initializing.");

                this.nslLoader = new Loader(omsiLocation, NslConsts.NSL_NAMESPACE_OMSI_MODULE_22,
                            NslConsts.NSL_NAMESPACE_OMSI_EX_1, NslConsts.NSL_NAMESPACE_DATAPACKAGE_MAN_1,
                            NslConsts.NSL_NAMESPACE_DOWNLOAD_MANAGER_1, this.tracer);

                tracer.TraceInformation("Omsi Framework version 2.2 initialized.");
            }
            catch (Exception e)
            {
                // If the tracer constructor itself threw, the tracer is still null here and this
                // line raises a NullReferenceException that replaces the original error.
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Constructs this object.
        /// </summary>
        public OmsiFramework()
            : this(LocationId.Windows)
        {
        }
        #endregion

        #region NSL File Manipulation
        /// <summary>
        /// Loads NSL files.
        /// </summary>
        private void LoadNsl()
        {
            LoadNsl(LoadOptions.None);
        }

        /// <summary>
        /// Loads NSL files.
        /// </summary>
        /// <param name="options">NSL server load options.</param>
        private void LoadNsl(LoadOptions options)
        {
            try
            {
                CheckDispose();
                nslLoader.LoadNsl(options);
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Unloads NSL files.
        /// </summary>
        private void UnloadNsl()
        {
            UnloadNsl(UnloadOptions.None);
        }

        /// <summary>
        /// Unload NSL files.
        /// </summary>
        /// <param name="options">NSL server unload options.</param>
        private void UnloadNsl(UnloadOptions options)
        {
            try
            {
                CheckDispose();

                if (!nslLoader.IsNslLoaded)
                {
                    return;
                }

                // Unloading goes through full disposal, so once it has run this instance can no
                // longer be used and cannot load again.
                this.Dispose(options, true);
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// This function is used to get the number of users of NSL.
        /// </summary>
        /// <returns>Number of NSL users.</returns>
        public int GetNslReferenceCount()
        {
            try
            {
                this.CheckDispose();
                return nslLoader.GetNslReferenceCount();
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }
        #endregion

        #region GetModule


        /// <summary>
        /// This method is used for acquiring the Module instance.
        /// </summary>		
        /// <returns>Omsi module object.</returns>		
        public OmsiModule GetModule()
        {
            return this.GetModule(null);
        }

        /// <summary>
        /// This method is used for acquiring the Module instance.
        /// </summary>
        /// <param name="startup">Object to receive startup progress events.</param>
        /// <returns>A Omsi module object.</returns>
        public OmsiModule GetModule(EventHandler<StartupProgressEventArgs> startup)
        {
            try
            {
                this.CheckDispose();

                // The module and its companions are created together once; later calls reuse the
                // cached module.
                if (module != null)
                {
                    return module;
                }

                // The server must be loaded before any endpoint or port number is asked of the
                // loader.
                this.LoadNsl();

                // Convert.ToUInt16 throws OverflowException if the reported port is outside 0 to
                // 65535, and that failure takes the dispose path below.
                this.module = new OmsiModule(this.tracer, nslLoader.GetModuleEndpoint(),
                        Convert.ToUInt16(this.nslLoader.GetModuleListeningPortNumber()));

                this.omsiEx = new OmsiExtended(this.module, nslLoader.GetExtendedEndpoint(),
                     Convert.ToUInt16(this.nslLoader.GetExtendedListeningPortNumber()), this.tracer);

                // The module receives the extended object only after that object exists, because
                // OmsiExtended is built from the module.
                this.module.Init(omsiEx);

                this.dataPackageManagement = new DataPackageManagement(this.module, nslLoader.GetDataPackageManagementEndpoint(),
                        this.tracer);

                this.downloadManager = new DownloadManager(this.module, nslLoader.GetDownloadManagerEndpoint(),
                        this.tracer);

                return module;
            }
            catch (Exception e)
            {
                // Any failure disposes the whole framework, including unloading the server, so the
                // instance cannot be used afterwards.
                tracer.TraceException(e);
                Dispose(true);
                throw;
            }
        }
        #endregion

        #region GetOmsiExtended
        /// <summary>
        /// This method is used for acquiring the <see cref="OmsiExtended"/> instance.
        /// </summary>
        /// <returns>Omsi Extended object.</returns>		
        public OmsiExtended GetOmsiExtended()
        {
            return this.GetOmsiExtended(null);
        }

        /// <summary>
        /// This method is used for acquiring the <see cref="OmsiExtended"/> instance.
        /// </summary>
        /// <param name="startup">Object to receive startup progress events.</param>
        /// <returns> Omsi extended object.</returns>
        public OmsiExtended GetOmsiExtended(EventHandler<StartupProgressEventArgs> startup)
        {
            try
            {
                this.CheckDispose();

                if (omsiEx != null)
                {
                    return omsiEx;
                }

                // Acquiring the module creates all four objects, so after this call the field is
                // set or an exception has been thrown.
                this.GetModule(startup);

                return omsiEx;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }
        #endregion

        #region GetDataPackageManagement
        /// <summary>
        /// This method is used for acquiring the DataPackageManagement instance.
        /// </summary>
        /// <returns>Datapackage management object.</returns>
        public DataPackageManagement GetDataPackageManagement()
        {
            return this.GetDataPackageManagement(null);
        }

        /// <summary>
        /// This method is used for acquiring the DataPackageManagement instance.
        /// </summary>
        /// <param name="startup">Object to receive startup progress events.</param>
        /// <returns>Datapackage management object.</returns>
        public DataPackageManagement GetDataPackageManagement(EventHandler<StartupProgressEventArgs> startup)
        {
            try
            {
                this.CheckDispose();

                if (this.dataPackageManagement != null)
                {
                    return this.dataPackageManagement;
                }

                // Builds the whole set through GetModule; on failure the framework is disposed
                // before the exception arrives here.
                this.GetModule(startup);

                return this.dataPackageManagement;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }
        #endregion

        #region GetDownloadManager
        /// <summary>
        /// This method is used for acquiring the DownloadManager instance.
        /// </summary>
        /// <returns>Download manager object.</returns>
        public DownloadManager GetDownloadManager()
        {
            return this.GetDownloadManager(null);
        }

        /// <summary>
        /// This method is used for acquiring the DownloadManager instance.
        /// </summary>
        /// <param name="startup">Object to receive startup progress events.</param>
        /// <returns>Download manager object.</returns>
        public DownloadManager GetDownloadManager(EventHandler<StartupProgressEventArgs> startup)
        {
            try
            {
                this.CheckDispose();

                if (this.downloadManager != null)
                {
                    return this.downloadManager;
                }

                // Same lazy path as the other getters, and the same startup handler is passed
                // through.
                this.GetModule(startup);

                return this.downloadManager;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes all the objects.
        /// </summary>
        public void Dispose()
        {
            // Unloads with UnloadOptions.None; the disposing flag is passed along but nothing
            // reads it.
            Dispose(true);
        }

        #endregion

        #region Object Overrides
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();
            output
                .Append(base.ToString())
                .Append(nslLoader.ToString());
            return output.ToString();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the location of the NSL-server.
        /// </summary>
        public Uri Location
        {
            get
            {
                CheckDispose();
                return nslLoader.Location;
            }
        }

        /// <summary>
        /// Returns true if NSL is loaded, otherwise false.
        /// </summary>
        public Boolean IsNslLoaded
        {
            get
            {
                // Unlike Location, this property does not check for disposal, so it can still be
                // read after Dispose.
                return nslLoader.IsNslLoaded;
            }
        }

        /// <summary>
        /// Returns true if Module is created, otherwise false.
        /// </summary>
        public Boolean IsModuleCreated
        {
            get
            {
                // Stays true after Dispose, because disposal releases the module but does not
                // clear the field.
                return !(module == null);
            }
        }

        /// <summary>
        /// Returns true if OmsiExtended is created, otherwise false.
        /// </summary>
        public Boolean IsOmsiExtendedCreated
        {
            get
            {
                return !(omsiEx == null);
            }
        }
        #endregion
    }
}
