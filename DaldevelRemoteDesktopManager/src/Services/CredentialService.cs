/*
 * Implements ICredentialService without storing anything: apart from ServiceName, each member
 * either throws NotSupportedException or, for ResolveAuthAnvil, returns a result that reports
 * failure. Callers reaching the read, write, delete, existence or listing members must be ready to
 * catch that exception.
 */
using Daldevel.RemoteDesktopManager.Business;
using System;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class CredentialService : ICredentialService
    {
        /// <summary>
        /// Private carrier for a resolved credential. In this class only Result is ever set, so
        /// Domain, Password and UserName stay null.
        /// </summary>
        private class ResolvedAuthAnvilResult : IResolvedAuthAnvilResult
        {
            public string Domain
            {
                get;
                set;
            }
            public string Password
            {
                get;
                set;
            }
            public bool Result
            {
                get;
                set;
            }
            public string UserName
            {
                get;
                set;
            }
        }
        public string ServiceName
        {
            get
            {
                return "CredentialService";
            }
        }
        public void Delete(string targetName)
        {
            throw new NotSupportedException();
        }
        public ICredentialEntry[] GetAvailableEntries()
        {
            throw new NotSupportedException();
        }
        public bool Read(string target, out string user, out string password)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// The argument is never read, so every input, null included, gives the same unsuccessful
        /// result.
        /// </summary>
        public IResolvedAuthAnvilResult ResolveAuthAnvil(CredentialsConnection credentialConnection)
        {
            return new CredentialService.ResolvedAuthAnvilResult
            {
                Result = false
            };
        }
        public bool TargetNameExists(string targetName)
        {
            throw new NotSupportedException();
        }
        public bool Write(string target, string user, string password, string comment)
        {
            throw new NotSupportedException();
        }
    }
}
