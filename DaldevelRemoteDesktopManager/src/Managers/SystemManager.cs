/*
 * Exposes process-wide facts: entry assembly metadata, file locations, memory use, the runtime
 * folder, a machine-name check, and whether internet access may be used. Attribute lookups are
 * cached in static fields on first read, with null meaning not yet read. An empty result is
 * therefore cached too and is not looked up again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class SystemManager
    {
        private static string assemblyCompany;
        private static string assemblyCopyright;
        private static string assemblyProduct;
        private static string assemblyVersion;
        private static Process process;

        /// <summary>
        /// Evaluates left to right and stops early, so the connectivity check runs only when
        /// neither the options nor the policy forbid internet access.
        /// </summary>
        public static bool AllowInternetAccess => !OptionManager.Options.NoInternetConnection 
                                                      && !PolicyManager.Policy.NoInternetConnection
                                                      && IsInternetConnected; 

        public static string AssemblyCompany
        {
            get
            {
                // A missing attribute stores an empty string rather than null, so the reflection
                // lookup happens only once.
                if (assemblyCompany == null)
                {
                    object[] customAttributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                    if (customAttributes.Length == 0)
                    {
                        assemblyCompany = string.Empty;
                    }
                    else
                    {
                        assemblyCompany = ((AssemblyCompanyAttribute)customAttributes[0]).Company;
                    }
                }
                return assemblyCompany;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                if (assemblyCopyright == null)
                {
                    object[] customAttributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                    if (customAttributes.Length == 0)
                    {
                        assemblyCopyright = string.Format(UIResources.lblCopyrightX, "2006-" + Assembly.GetEntryAssembly().GetName().Version.Major);
                    }
                    else
                    {
                        assemblyCopyright = ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
                    }
                }
                return assemblyCopyright;
            }
        }

        public static string AssemblyExecutingDirectory
        {
            get
            {
                var executingLocation = AssemblyExecutingLocation;
                
                if (String.IsNullOrEmpty(executingLocation)) 
                {
                    return String.Empty;
                }

                return Path.GetDirectoryName(executingLocation);
            }
        }

        public static string AssemblyExecutingLocation
        {
            get
            {
                var location = Assembly.GetExecutingAssembly().Location;

                // Falls back first to FileManager.ExecutablePath and then to the entry assembly's
                // location, each time only when the previous source gave null or empty. The result
                // can still be empty, which AssemblyExecutingDirectory turns into an empty string.
                if (String.IsNullOrEmpty(location))
                {   
                    location = FileManager.ExecutablePath;
                }
                
                if (String.IsNullOrEmpty(location))
                {
                    location = Assembly.GetEntryAssembly().Location;
                } 

                return location;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                if (assemblyProduct == null)
                {
                    object[] customAttributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    if (customAttributes.Length == 0)
                    {
                        assemblyProduct = string.Empty;
                    }
                    else
                    {
                        assemblyProduct = ((AssemblyProductAttribute)customAttributes[0]).Product;
                    }
                }
                return assemblyProduct;
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                if (assemblyVersion == null)
                {
                    assemblyVersion = SystemManager.GetAssemblyVersionString();
                }
                return assemblyVersion;
            }
        }

        /// <summary>
        /// Gives the managed heap size in whole megabytes, truncated: 5,500,000 bytes divided by
        /// 1,048,576 gives 5. Passing false avoids forcing a collection before measuring.
        /// </summary>
        public static int CurrentMemoryUsage => (int)(GC.GetTotalMemory(false)/ (1024 * 1024)); 

        /// <summary>
        /// Takes the directory of the core library's location and keeps only its last path segment,
        /// giving the name of the folder that holds it.
        /// </summary>
        public static string DotNetRunTime => Path.GetFileName(Path.GetDirectoryName(typeof(object).Assembly.Location));

        /// <summary>
        /// Reports raw connectivity and ignores both the option and the policy; AllowInternetAccess
        /// combines all three.
        /// </summary>
        [Obsolete("Don't call directly, use SystemManager.AllowInternetAccess", false)]
        public static bool IsInternetConnected => ApplicationService.IsInternetConnected; 

        public static bool IsDevelopmentComputer
        {
            get
            {
                // A case-insensitive substring match on the machine name.
                return Environment.MachineName.ToUpper().Contains("DALDEVEL");
            }
        }

        public static Process Process 
        {
            get
            {
                if (process == null)
                {
                    // Cached on first read, so every caller gets the same Process object.
                    process = Process.GetCurrentProcess();
                }
                return process;
            }
        }

        public static string RunningArchitectureBit
        {
            get
            {
                // Yields text only for a non-x86 process; a 32-bit run gives an empty string.
                if (!SystemUtils.RunningInX86)
                {
                    return "64-bit";
                }
                return string.Empty;
            }
        }

        private static string GetAssemblyVersionString()
        {
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }
    }
}
