using System;
using System.Globalization;
using Nokia.Omsi;
using Nokia.Omsi.Data;
using Nokia.Omsi.Framework.v22;
using Nokia.Omsi.Module.v22;

namespace Nokia.Omsi.Example
{
    /// <summary>
    /// What an application does with the library: get the module, log in, list the phone models
    /// and the connections, read the phone information of the first connected phone, log out.
    /// Run it from its build folder, which holds the callback service's files.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            using (OmsiFramework framework = new OmsiFramework())
            {
                OmsiModule module = framework.GetModule();
                Console.WriteLine("NSL server: {0}, references: {1}", framework.Location, framework.GetNslReferenceCount());

                module.Login(new LoginParameters("omsi", "omsi-secret", new CultureInfo("en-US"), Mode.Online,
                    new ProxySettings(), new ApplicationInfo("Example", "1.0", "Example vendor")));
                Console.WriteLine("Logged in, session {0}", module.SessionId);

                foreach (PhoneModelInformation model in module.GetAllPhoneModels())
                {
                    Console.WriteLine("Model: {0} ({1})", model.ModelName, model.ConnectionHardware);
                }

                Connection connected = null;
                foreach (Connection connection in module.GetAllConnections())
                {
                    Console.WriteLine("Connection: {0}", connection);
                    if (connected == null && connection.PhoneConnected)
                    {
                        connected = connection;
                    }
                }

                if (connected != null)
                {
                    PhoneInformationResult info = new PhoneInfo(module, connected).Read(true);
                    Console.WriteLine("Phone information: {0}", info);
                }

                module.Logout();
                Console.WriteLine("Logged out");
            }

            return 0;
        }
    }
}
