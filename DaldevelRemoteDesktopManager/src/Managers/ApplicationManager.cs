using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Timers;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

using Core.Windows;

using Daldevel.Utils;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Client.RPC;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Services;

using Tmds.DBus;


namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class ApplicationManager
    {
        [System.Runtime.InteropServices.DllImport("/System/Library/Frameworks/ApplicationServices.framework/ApplicationServices", EntryPoint = "AXIsProcessTrustedWithOptions")]
        private static extern bool AXIsProcessTrustedWithOptions(IntPtr options);

        private static ApplicationDescriptor descriptor;

        private static readonly DateTime startDateTime;
        private static string applicationInstallIdHash = null;
        private static string applicationInstallUniqueID = null;

        private static readonly object certificateLock = new object();
        private static readonly List<string> abortedCertificates = new List<string>();
        private static readonly Dictionary<string, Tuple<X509Certificate2, X509Chain>> pendingCertificatePrompts = new Dictionary<string, Tuple<X509Certificate2, X509Chain>>();
        private static readonly List<string> knownCertificatesMemory = new List<string>();
        private static DateTime abortedCertificatesTimestamp;

        private static event EventHandler applicationclosing;

        public static event EventHandler ApplicationClosing
        {
            add { applicationclosing += value; }
            remove { applicationclosing -= value; }
        }

        /// <summary>
        /// DesignMode starts true and has only an internal setter.
        /// </summary>
        static ApplicationManager()
        {
            StartDateTime = DateTime.Now;
            DesignMode = true;
        }

        public static string ApplicationName => Descriptor.ApplicationName;

        public static IConnectionTypeDescriptor[] ConnectionTypeDescriptors
        {
            get
            {
                List<IConnectionTypeDescriptor> descriptors = new List<IConnectionTypeDescriptor>();
                descriptors.AddRange(ConnectionTypeManager.Descriptors);
                descriptors.AddRange(SessionToolTypeManager.Descriptors);
                descriptors.AddRange(CredentialTypeManager.Descriptors);

                return descriptors.ToArray();
            }
        }

        /// <summary>
        /// Falls back to the default descriptor the first time it is read if none was set.
        /// </summary>
        public static ApplicationDescriptor Descriptor
        {
            get
            {
                if (descriptor != null)
                    return descriptor;

                descriptor = new RemoteDesktopManagerDescriptor();

                return descriptor;
            }
            set
            {
                descriptor = value;
            }
        }

        public static bool DesignMode { get; internal set; }

        public static int InitialHttpBrowserLinkerPort { get; set; }

        public static bool Is32Bit => SystemUtils.RunningInX86;

        public static bool Is64Bit => !Is32Bit;

        public static bool IsAgent => Descriptor.ApplicationType == ApplicationType.Agent;

        public static bool IsDVLSConsole => false;

        public static bool IsExiting { get; set; }

        public static bool IsHubImporter => Descriptor.ApplicationType == ApplicationType.HubImporter;

        public static bool IsLauncher => false;

        public static bool IsRemoteDesktopManager => Descriptor.ApplicationType == ApplicationType.RemoteDesktopManager;

        public static bool IsSleeping { get; set; }

        public static string MemoryUsageText => string.Format(UIResources.lblMemoryUsageValue, SystemManager.CurrentMemoryUsage, UIResources.lblMB);

        public static string RunningSinceText => string.Format(UIResources.lblRunningSinceValue, FormatManager.FormatTimeSpan(DateTime.Now - StartDateTime));

        public static DateTime StartDateTime { get; private set; }

        public static string Version => SystemManager.AssemblyVersion;

        /// <summary>
        /// Builds a readable report of the certificate, its chain and the verifier output; empty
        /// when either argument is null.
        /// </summary>
        public static string DiagnoseCertificate(X509Certificate2 certificate, X509Chain chain)
        {
            if (certificate == null || chain == null)
            {
                return string.Empty;
            }
            
            var checkRevocation = OptionManager.Options.CheckForServerCertificateRevocation;
            // Policy 1 forces the revocation check on, 2 forces it off, and any other value keeps
            // the user option.
            switch (PolicyManager.Policy.CheckForServerCertificateRevocation)
            {
                case 1:
                    checkRevocation = true;
                    break;
                case 2:
                    checkRevocation = false;
                    break;
            }

            // These settings mutate the caller's chain, and the build below fills it with
            // elements.
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;

            if (!checkRevocation)
            {
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            }

            string newline = Environment.NewLine;

            string diagnose = "================================================" + newline;
            diagnose += "==============CERTIFICATE  DIAGNOSTIC=================" + newline;

            string issuedName = certificate.GetNameInfo(X509NameType.SimpleName, false);   //  Issued to
            string issuerName = certificate.Issuer + string.Empty;                         //  Issued by (who delivered the certificate)

            diagnose += "ISSUED TO : " + issuedName + newline;
            diagnose += "ISSUER : " + issuerName + newline;
            diagnose += "EXPIRATION : " + certificate.GetExpirationDateString() + newline;
            diagnose += "THUMBPRINT : " + certificate.Thumbprint + newline;
            diagnose += "REVOCATION MODE : " + chain.ChainPolicy.RevocationMode.ToString() + newline;
            diagnose += "REVOCATION FLAG : " + chain.ChainPolicy.RevocationFlag.ToString() + newline;
            // The chain is built here, after the policy is set, so the element list below reflects
            // this check.
            diagnose += "CERTIFICATE VALID : " + chain.Build(certificate).ToString() + newline;

            diagnose += "CERTIFICATE CHAIN :" + newline;
            for (int i = 0; i < chain.ChainElements.Count; i++)
            {
                var chainElement = chain.ChainElements[i];

                bool isValid = chainElement.ChainElementStatus.Length == 0;
                string isValidString = "Valid";

                if (!isValid)
                    isValidString = "Not Valid";

                // Index 0 is the leaf and the last index is the root; a single-element chain is
                // reported only as leaf.
                if (i == 0)
                {
                    diagnose += "[LEAF] - " + isValidString + " - " + chainElement.Certificate.Subject + newline;

                    if (!isValid)
                    {
                        foreach (var status in chainElement.ChainElementStatus)
                        {
                            diagnose += "Certificate status : " + status.Status.ToString() + "," + status.StatusInformation;
                        }
                    }
                }
                else if (i == chain.ChainElements.Count - 1)
                {
                    diagnose += "[Root] - " + chainElement.Certificate.Subject + newline;
                }
                else
                {
                    diagnose += "[Intermediate] - " + isValidString + " - " + chainElement.Certificate.Subject + newline;

                    if (!isValid)
                    {
                        foreach (var status in chainElement.ChainElementStatus)
                        {
                            diagnose += "Certificate status : " + status.Status.ToString() + "," + status.StatusInformation;
                        }
                    }
                }
            }

            diagnose += "TIME ISO-8601 UTC: " + DateTime.UtcNow.ToString("o") + newline;

            diagnose += "=================DIAGNOSE OUTPUT===================" + newline;

            diagnose += DiagnoseCertificateInternal(certificate);

            diagnose += "=================DIAGNOSE    END===================" + newline;

            return diagnose;
        }

        /// <summary>
        /// Writes the certificate to a temp file and returns the verifier's output; any failure is
        /// logged and yields an empty string.
        /// </summary>
        public static string DiagnoseCertificateInternal(X509Certificate certificate)
        {
            if(certificate == null)
            {
                return string.Empty;
            }
            
            try
            {
                //export the cert to file
                string file = Path.GetTempFileName();
                File.WriteAllBytes(file, certificate.Export(X509ContentType.Cert));

                var p = new Process
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            RedirectStandardOutput = true,
                            CreateNoWindow = true,
                            FileName = "certutil.exe",
                            Arguments = "-verify " + file
                        }
                };
                p.Start();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // The temp file is deleted only on success; an exception skips this line.
                File.Delete(file);
                return output;
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex, true);
                return string.Empty;
            }
        }

        public static void EnsureApplicationCurrentDirectory()
        {
            var currentDirectory = Path.GetDirectoryName(FileManager.ExecutablePath);

            if (string.IsNullOrEmpty(currentDirectory))
            {
                currentDirectory = Path.GetDirectoryName(SystemManager.AssemblyExecutingLocation);
            }

            // Falls back to the executing assembly's folder when the executable path has no
            // directory.
            Directory.SetCurrentDirectory(currentDirectory.NullToEmpty());
        }

        /// <summary>
        /// The parameters are not used; the data source is disconnected first only when auto-lock
        /// on close is set.
        /// </summary>
        public static bool ForceExit(bool doExit = true, bool unattended = false, bool saveOpenedConnections = true, bool saveOptions = true)
        {
            if (ConnectionManager.DataSourceSettings.AutoLockOnClose == DefaultBoolean.True)
            {
                LockManager.DisconnectDataSource(AutoDisconnectState.Quit);
            }
            Services.Application.Shutdown();
            return true;
        }

        /// <summary>
        /// The cached id is checked against a stored SHA-512 of id plus machine name. A mismatch,
        /// such as options copied to another machine, makes a new GUID and saves it with its hash.
        /// </summary>
        public static string ApplicationInstallUniqueID
        {
            get
            {
                if (string.IsNullOrEmpty(applicationInstallUniqueID))
                {
                    applicationInstallUniqueID = OptionManager.OptionExtension.InstallationID;
                    applicationInstallIdHash = OptionManager.OptionExtension.InstallationIDHash;
                    string machineName = Environment.MachineName;

                    string hash;
                    using (var sha512 = new SHA512Managed())
                    {
                        hash = GetStringFromHash(sha512.ComputeHash(Encoding.UTF8.GetBytes(applicationInstallUniqueID + machineName)));
                    }
                    if (applicationInstallIdHash != hash)
                    {
                        applicationInstallUniqueID = Guid.NewGuid().ToString();
                        using (var sha512 = new SHA512Managed())
                        {
                            applicationInstallIdHash = GetStringFromHash(sha512.ComputeHash(Encoding.UTF8.GetBytes(applicationInstallUniqueID + machineName)));
                        }
                        OptionManager.OptionExtension.InstallationID = applicationInstallUniqueID;
                        OptionManager.OptionExtension.InstallationIDHash = applicationInstallIdHash;
                        OptionManager.SaveOptionExtension();
                    }
                }

                return applicationInstallUniqueID;
            }
        }

        public static bool InDesign { get; internal set; }

        public static bool InitialSupportsAutomaticGraphicsSwitching { get; set; }

        public static bool IsClosing { get; set; }

        public static bool IsFlatpak
        {
            get
            {
                return Environment.GetEnvironmentVariable("CONTAINER") == "flatpak";
            }
        }

        public static bool IsMac
        {
            get
            {
                switch (Environment.OSVersion.Platform)
                {
                    case PlatformID.Unix:
                        return System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX);
                    case PlatformID.MacOSX:
                    // 128 is accepted alongside MacOSX.
                    case (PlatformID) 128:
                        return true;

                    default:
                        return false;
                }
                
            }
        }

        /// <summary>
        /// Temp files are removed first, then closing handlers run with the current data source as
        /// sender, then logged-in sources log off. Logoff errors are shown only on development
        /// machines.
        /// </summary>
        public static void Dispose()
        {
            var tmpDir = FileManager.TempDirectory;
            FileUtils.DeleteDirectory(tmpDir, true, true, true, false, Array.Empty<string>(), Array.Empty<string>(), Path.Combine(tmpDir, "org.sparkle-project.Sparkle"));

            var dataSource = ConnectionManager.DataSource;
            applicationclosing?.Invoke(dataSource, EventArgs.Empty);

            try
            {
                foreach (var ds in DataSourceManager.DataSources)
                {
                    if (ds.IsLogged)
                        ds.Logoff(true, false);
                }
            }
            catch (Exception ex)
            {
                if (SystemManager.IsDevelopmentComputer)
                {
                    UIService.ShowErrorMessage(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Runs pending GTK events until none are left, without blocking.
        /// </summary>
        public static void DoEvents()
        {
            while (GLib.MainContext.Iteration())
            {
                // Continue processing GTK events
            }
        }

        public static void Exit()
        {
            Services.Application.Shutdown();
        }

        public static void RestartApplication()
        {
           
        }

        /// <summary>
        /// The dialog runs on the UI thread. OK trusts the thumbprint for this session, Yes saves
        /// it to the options, and No or Cancel blocks it for about ten seconds.
        /// </summary>
        public static bool ShowCertificatePrompt(X509Certificate2 cert, X509Chain chain)
        {
            var result = ThreadManager.InvokeAndReturn(() => UIService.ShowCertificatePrompt(cert, chain));

            lock (certificateLock)
            {
                switch (result)
                {
                    case DialogResult.OK: //Yes
                        knownCertificatesMemory.Add(cert.Thumbprint);
                        return true;
                    case DialogResult.Yes: //Remember
                        OptionManager.Options.ApplicationKnownCertificates.Add(cert.Thumbprint);
                        OptionManager.SaveOptionsSensitive();
                        return true;
                    case DialogResult.No:
                    case DialogResult.Cancel: //No
                        abortedCertificatesTimestamp = DateTime.Now;
                        abortedCertificates.Add(cert.Thumbprint);
                        break;
                }
            }

            return false;
        }

        public static bool ValidateCertificate(X509Certificate certificate, X509Chain chain, bool prompt = true)
        {
            var checkRevocation = OptionManager.Options.CheckForServerCertificateRevocation;
            switch (PolicyManager.Policy.CheckForServerCertificateRevocation)
            {
                case 1:
                    checkRevocation = true;
                    break;
                case 2:
                    checkRevocation = false;
                    break;
            }

            /* Some site have a problem with revocation */
            if (certificate.Subject.Equals("CN=keen.io"))
            {
                checkRevocation = false;
            }

            // These settings skip all checks, including rejections the user just made.
            if (OptionManager.Options.IgnoreApplicationCertificateErrors || PolicyManager.Policy.IgnoreApplicationCertificateErrors)
            {
                return true;
            }

            lock (certificateLock)
            {
                X509Certificate2 cert = new X509Certificate2(certificate);

                // A certificate with no thumbprint is accepted.
                if (cert.Thumbprint == null)
                    return true;

                if (abortedCertificates.Count > 0)
                {
                    // Rejections expire together ten seconds after the latest one; until then a
                    // rejected thumbprint fails at once without another prompt.
                    if (abortedCertificatesTimestamp.AddSeconds(10) < DateTime.Now)
                    {
                        abortedCertificates.Clear();
                    }
                    else
                    {
                        if (abortedCertificates.Contains(cert.Thumbprint))
                            return false;
                    }
                }

                if (OptionManager.Options.ApplicationKnownCertificates.Contains(cert.Thumbprint) || knownCertificatesMemory.Contains(cert.Thumbprint))
                    return true;

                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;

                if (!checkRevocation)
                {
                    chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                }

                if (chain.Build(cert))
                    return true;

                // Failures are accepted when every chain status is only unknown or offline
                // revocation; any other status blocks the certificate.
                bool couldBeValid = true;
                foreach (var status in chain.ChainStatus)
                {
                    if (!couldBeValid)
                        break;

                    switch (status.Status)
                    {
                        case X509ChainStatusFlags.RevocationStatusUnknown:
                        case X509ChainStatusFlags.OfflineRevocation:
                        case X509ChainStatusFlags.OfflineRevocation | X509ChainStatusFlags.RevocationStatusUnknown:
                            {
                                couldBeValid = true;
                                break;
                            }
                        default:
                            {
                                couldBeValid = false;
                                break;
                            }
                    }
                }

                if (couldBeValid)
                    return true;

                if (OptionManager.Options.IsDebugLevel(DebugLevel.Info))
                    LogCertificateValidation(cert, chain);

                // No dialog opens here; the certificate is queued once per thumbprint for a later
                // prompt, and false is returned.
                if (prompt && !pendingCertificatePrompts.ContainsKey(cert.Thumbprint))
                    pendingCertificatePrompts.Add(cert.Thumbprint, Tuple.Create(cert, chain));
            }

            return false;
        }

        public static bool OpenOtherInstance(string[] args)
        {
            try
            {
                if (args.IsNullOrEmpty())
                {
                    LogManager.LogDebug("Another instance found", DebugLevel.Info);
                }
                else
                {
                   
                    LogManager.LogDebug("Another instance found, opening with parameters", DebugLevel.Info);
                }

                // A null args makes this throw; the exception is logged and false is returned.
                for (int i = 0; i < args.Length; i++)
                {
                    LogManager.LogDebug($"OpenOtherInstance args[{i}] : {args[i]}", DebugLevel.Verbose);
                }

                // Needs to process messages in order to have BroadcastStartResponse handled.
                DoEvents();
                Thread.Sleep(100);

                RDMCommunicator.Open(args);
                LogManager.LogDebug("RDMCommunicator.Open(args);", DebugLevel.Verbose);
                return true;
            }
            catch (Exception ex)
            {
                LogManager.LogDebug(ex, false, true);
                return false;
            }
        }

        private static void LogCertificateValidation(X509Certificate2 certificate, X509Chain chain)
        {
            LogManager.LogDebug(DiagnoseCertificate(certificate, chain), DebugLevel.Info);
        }

        /// <summary>
        /// Uppercase hex, two characters per byte, so a SHA-512 gives 128 characters.
        /// </summary>
        private static string GetStringFromHash(byte[] hash)
        {
            var result = new StringBuilder();

            foreach (var t in hash)
            {
                result.Append(t.ToString("X2"));
            }

            return result.ToString();
        }
    }
}
