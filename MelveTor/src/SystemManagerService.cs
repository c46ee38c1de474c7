/*
 * Serves system-level calls: importing a trial package through a newly created Register object, a
 * no-op call for checking the connection, and the server and database versions as strings, read
 * from an ISystem the constructor builds. The attribute lets the service run whether or not the
 * host turns on ASP.NET compatibility.
 */
using PELRILOR.Factory;
using PELRILOR.Model;
using PELRILOR.SysManager;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel.Activation;
using System.Web;

namespace MelveTor
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SystemManagerService : ISystemManagerService
    {
        ISystem _system;
        public SystemManagerService()
        {
            this._system = ((SysFactory)SystemFactory.Instance).CreatSystem();
        }
        public int ImportTryout(string uid, string mac, byte[] package)
        {
            // A new Register object is obtained on each call, and its int result is returned
            // unchanged to the caller.
            PELRILOR.SysManager.Imp.Register reg = PELRILOR.SysManager.Imp.Register.Create();
            return reg.ImportTryout(uid, mac, package);
        }

        /// <summary>
        /// The empty body means that returning normally is the whole response.
        /// </summary>
        public void testConnect()
        {
            //test connect.
        }

        public string getServerVersion()
        {
            // Both version getters call ToString on the ISystem values.
            return _system.Version.ToString();
        }

        public string getDataBaseVersion()
        {
            return _system.DataBaseVersion.ToString();
        }
    }
}
