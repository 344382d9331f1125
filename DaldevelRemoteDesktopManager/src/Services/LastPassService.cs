/*
 * Gives access to LastPass accounts by passing each call to the static LastPassManager and stores
 * nothing itself. Init sets the manager up from a credentials connection; AccountList,
 * SelectLastPassEntry and TryGetItem then return PasswordManagerAccess account objects.
 */
using System.Collections.Generic;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class LastPassService : ILastPassService
    {
        /// <summary>
        /// Read from the manager on every access, so it reports the manager's shared state rather
        /// than a value held here.
        /// </summary>
        public bool IsInitialized => LastPassManager.IsInitialized;

        public string ServiceName => @"LastPassService";

        public IEnumerable<PasswordManagerAccess.LastPass.Account> AccountList()
        {
            return LastPassManager.AccountList();
        }

        public void Init(CredentialsConnection credentialsConnection)
        {
            // Always initialises with CredentialResolveMode.PasswordOnly; this service gives
            // callers no way to pick another mode.
            LastPassManager.Init(credentialsConnection, CredentialResolveMode.PasswordOnly);
        }

        public PasswordManagerAccess.LastPass.Account SelectLastPassEntry(CredentialsConnection credentialConnection)
        {
            return LastPassManager.SelectLastPassEntry(credentialConnection);
        }

        public bool TryGetItem(string accountId, out PasswordManagerAccess.LastPass.Account account)
        {
            return LastPassManager.TryGetItem(accountId, out account);
        }
    }
#pragma warning restore CS1591
}
