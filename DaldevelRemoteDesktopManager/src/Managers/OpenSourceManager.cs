/*
 * Builds a fixed catalogue of third-party components and exposes it as one static array. Each
 * entry holds a license title, a license file name, project links and usage notes. The static
 * constructor runs Initialize once, on the first access to the class, and Initialize builds every
 * entry in a list initializer before copying it into OpenSourceLicenses. Most entries fill Version
 * by calling GetVersionFromFileName with an assembly file name; that helper reads the file's
 * version information when it can, and returns an empty string on every failure. Because the
 * helper never throws, a missing or unreadable assembly cannot make building the catalogue fail.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Daldevel.RemoteDesktopManager.Business;


namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Static holder with no instance state; its only shared state is the array built once by the
    /// static constructor. Callers can only read OpenSourceLicenses, because no accessible member
    /// rebuilds it or adds entries.
    /// </summary>
    public static class OpenSourceManager
    {
        /// <summary>
        /// The constants come in two kinds. Names like this one are readable license titles that go
        /// into LicenseName, and the ones ending in _LICENSE are file names that go into
        /// LicenseFileName. A title and its file are paired only by how the entries in Initialize
        /// use them; no lookup here links them.
        /// </summary>
        private const string LGPLV2 = "LGPLv2";
        /// <summary>
        /// Stored verbatim in LicenseFileName, so the extension (.html here, .txt or .htm
        /// elsewhere) is part of the value and must match the real file name.
        /// </summary>
        private const string LGPLV2_LICENSE = "LGPLv2.0.html";
        private const string APACHE_20 = "Apache License v2.0";
        /// <summary>
        /// AWS_LICENSE below holds the same text, so changing only one of these two values would
        /// make them name different files.
        /// </summary>
        private const string APACHE_20_LICENSE = "Apache-2.0.txt";
        private const string AWS_LICENSE = "Apache-2.0.txt";
        private const string BOUNCY_CASTLE_LICENSE = "Bouncy Castle.htm";
        private const string BSD_3_CLAUSE = "BSD 3-Clause License";
        /// <summary>
        /// Title stored for the Itenso entry, whose file constant ITENSO_LICENSE is the generic
        /// CPOL.htm rather than a project-specific name.
        /// </summary>
        private const string CPOL = "Code Project Open License 1.02 (CPOL)";
        private const string DIFFPLEX_LICENSE = "DiffPlex - License.txt";
        /// <summary>
        /// Same value as MIT_LICENSE, so both constants name one file.
        /// </summary>
        private const string DROPBOX_API_LICENSE = "MIT.txt";
        private const string ECLIPSE_10 = "Eclipse Public License v1.0";
        private const string FREERDP_LICENSE = "FreeRDP - License.txt";
        /// <summary>
        /// Title paired with GOOGLE_PROTOBUF_LICENSE, the project-specific file on the next line;
        /// the Keeper-related protobuf entry uses both.
        /// </summary>
        private const string GOOGLE_PROTOBUF = "Google Protocol Buffers License";
        private const string GOOGLE_PROTOBUF_LICENSE = "Google Protocol Buffers - License.txt";
        /// <summary>
        /// Used as the LicenseName of the SQLite entry, which pairs it with SQLITE_LICENSE below.
        /// </summary>
        private const string HWACI = "Hwaci";
        private const string ITENSO_LICENSE = "CPOL.htm";
        private const string JSON_NET_LICENSE = "Json.NET - License.txt";
        private const string KEEPERSDK_LICENSE = "KeeperSdk - License.txt";
        /// <summary>
        /// Shared by both Konscious cryptography entries, so one file covers the Argon2 and Blake2
        /// assemblies.
        /// </summary>
        private const string KONSCIOUS_SECURITY_CRYPTOGRAPHY_LICENSE = "KonsciousSecurityCryptography - License.txt";
        private const string MIT = "MIT License";
        private const string MIT_LGPLV2_GPLV2 = "MIT, LGPLv2 and GPLv2 License";
        /// <summary>
        /// The most widely shared file constant: many MIT-licensed entries, such as Dropbox.NET,
        /// Html Agility Pack and QRCoder, point at this one generic file instead of a per-project
        /// file.
        /// </summary>
        private const string MIT_LICENSE = "MIT.txt";
        private const string MIT_X11 = "MIT/X11 License";
        private const string MPL_20 = "Mozilla Public License 2.0 (MPL 2.0)";
        private const string MPL_20_LICENSE = "MPL-2.0.txt";
        private const string ONEDRIVE_API_LICENSE = "OneDriveAPI - License.txt";
        private const string OTP_SHARP_LICENSE = "OTPSharp - License.txt";
        private const string PASSWORD_MANAGER_ACCESS_LICENSE = "PasswordManagerAccess - License.txt";
        private const string REST_SHARP_LICENSE = "RestSharp - License.txt";
        private const string HANDLEBARS_NET_LICENSE = "HandlebarsNet - License.txt";
        /// <summary>
        /// Unlike the other _LICENSE constants, this value is a web address rather than a file
        /// name, yet the SQLite entry stores it in LicenseFileName in the same way as the rest.
        /// </summary>
        private const string SQLITE_LICENSE = "https://www.hwaci.com/sw/sqlite/copyright.html";

        
        /// <summary>
        /// Set once by Initialize through the private setter. Entries keep the order in which
        /// Initialize lists them, because ToArray preserves list order.
        /// </summary>
        public static OpenSourceLicense[] OpenSourceLicenses { get; private set; }

        /// <summary>
        /// Returns the version text of an assembly file, or an empty string whenever no version can
        /// be read, so the catalogue builder never deals with null or exceptions. With
        /// onlyShowMajorAndMinorNumbers the result keeps two parts: a file whose version has major
        /// 3, minor 7 and build 100 yields "3.7".
        /// </summary>
        private static string GetVersionFromFileName(string fileName, bool onlyShowMajorAndMinorNumbers = false)
        {
            // A bare name like those passed from Initialize is resolved against the process's
            // current directory. If the process runs from elsewhere, File.Exists fails and that
            // entry's Version comes back empty.
            if (String.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                // Empty rather than null, so Version always holds a usable string.
                return string.Empty;
            }

            // The existence check does not rule out failures below: the file can disappear, or be
            // unreadable, between the two calls.
            try
            {
                // Reads the version information stored in the file itself.
                var fvi = FileVersionInfo.GetVersionInfo(fileName);

                // A file without version information yields a null or empty FileVersion, and both
                // cases map to an empty result.
                if (String.IsNullOrEmpty(fvi.FileVersion))
                {
                    return string.Empty;
                }

                // Only the AWS entry in Initialize passes true.
                if (onlyShowMajorAndMinorNumbers)
                {
                    // Built from the numeric parts, not by trimming FileVersion: parts 3 and 7
                    // give "3.7". String.Join formats the two integers through its object-array
                    // overload.
                    return String.Join(".", fvi.FileMajorPart, fvi.FileMinorPart);
                }

                // Returned as stored in the file, so any text beyond the dotted numbers stays in
                // the result.
                return fvi.FileVersion;
            }
            catch (Exception)
            {
                // Any failure becomes an empty version. This matters because the helper runs
                // inside the static constructor, where an escaping exception would surface as a
                // TypeInitializationException and leave the whole class unusable for the rest of
                // the process.
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs once, just before the first access to OpenSourceLicenses, so all file probing
        /// happens at that moment rather than at program start.
        /// </summary>
        static OpenSourceManager()
        {
            Initialize();
        }
        
        /// <summary>
        /// Private and called only from the static constructor, so it runs once per process and
        /// assigns a freshly built array.
        /// </summary>
        private static void Initialize()
        {

            // Each entry sets Name, Version, LicenseName from a title constant, and project links;
            // most also set LicenseFileName and Usages, and only a few set DownloadLink. Version
            // comes from one of three sources. Most entries call GetVersionFromFileName with a
            // bare DLL name, FreeRDP and OTP Sharp get an empty string, and TOAST UI Editor and
            // OpenSSH Parser get fixed literals that must be edited by hand. The last entry sets
            // only Name, Version, LicenseName and SourceLink, leaving its other properties at
            // whatever OpenSourceLicense starts with.
            OpenSourceLicenses = new List<OpenSourceLicense>()
            {
                new OpenSourceLicense { Name = "GtkSharp",
                    Version = GetVersionFromFileName("GtkSharp.dll"),
                    LicenseName = LGPLV2,
                    Website = "https://www.mono-project.com/docs/gui/gtksharp/",
                    SourceLink = "https://github.com/GtkSharp/GtkSharp",
                    LicenseFileName = LGPLV2_LICENSE},

                new OpenSourceLicense { Name = "SkiaSharp",
                    Version = GetVersionFromFileName("SkiaSharp.dll"),
                    LicenseName = MIT,
                    Website = "https://skia.org/",
                    SourceLink = "https://github.com/mono/SkiaSharp",
                    LicenseFileName = MIT_LICENSE},

                new OpenSourceLicense { Name = "Mono.Unix",
                    Version = GetVersionFromFileName("Mono.Unix.dll"),
                    LicenseName = MIT,
                    Website = "https://www.mono-project.com/",
                    SourceLink = "https://github.com/mono/mono.posix",
                    LicenseFileName = MIT_LICENSE},

                new OpenSourceLicense { Name = "FreeRDP",
                    Version = string.Empty,
                    LicenseName = APACHE_20,
                    Website = "https://www.freerdp.com/",
                    SourceLink = "https://github.com/FreeRDP/FreeRDP",
                    LicenseFileName = FREERDP_LICENSE},

                new OpenSourceLicense { Name = "OpenMCDF",
                    Version = GetVersionFromFileName("OpenMcdf.dll"),
                    LicenseName = MPL_20,
                    Website = "https://openmcdf.sourceforge.net/",
                    DownloadLink = "https://www.nuget.org/packages/OpenMcdf/",
                    SourceLink = "https://sourceforge.net/projects/openmcdf/",
                    LicenseFileName = MPL_20_LICENSE,
                    Usages = "Offline / Cache"},

            new OpenSourceLicense { Name = "Amazon Web Services SDK",
                Version = GetVersionFromFileName("AWSSDK.Core.dll", true),
                LicenseName = APACHE_20,
                Website = "https://aws.amazon.com/sdkfornet",
                SourceLink = "https://github.com/aws/aws-sdk-net",
                LicenseFileName = APACHE_20_LICENSE,
                Usages = "AWS Explorer / data source / Sticky Password"},

            new OpenSourceLicense { Name = "Bouncy Castle Crypto",
                Version = GetVersionFromFileName("BouncyCastle.Crypto.dll"),
                LicenseName = MIT_X11,
                Website = "https://www.bouncycastle.org/",
                SourceLink = "https://github.com/bcgit/bc-csharp",
                LicenseFileName = BOUNCY_CASTLE_LICENSE,
                Usages = "Bitcoin / Box.Net / Native messaging"},

            new OpenSourceLicense { Name = "Diffplex",
                Version = GetVersionFromFileName("DiffPlex.dll"),
                LicenseName = APACHE_20,
                Website = "https://github.com/mmanela/diffplex",
                SourceLink = "https://github.com/mmanela/diffplex",
                LicenseFileName = DIFFPLEX_LICENSE,
                Usages = "Compare Xml"
            },

            new OpenSourceLicense { Name = "Itenso",
                Version = GetVersionFromFileName("Itenso.Rtf.Parser.dll"),
                LicenseName = CPOL,
                Website = "https://www.codeproject.com/Articles/27431/Writing-Your-Own-RTF-Converter",
                SourceLink = "https://github.com/Shereef/RTF-to-HTML-Converter-Class-Library-DLL",
                LicenseFileName = ITENSO_LICENSE,
                Usages = "Rtf converter"},

            new OpenSourceLicense { Name = "JSON.Net",
                Version = GetVersionFromFileName("Newtonsoft.Json.dll"),
                LicenseName = MIT,
                Website = "https://www.newtonsoft.com/json",
                SourceLink = "https://github.com/JamesNK/Newtonsoft.Json",
                LicenseFileName = JSON_NET_LICENSE,
                Usages = "Chrome Remote Desktop / 1Password / TeamPass / TrueKey / Native messaging"},

            new OpenSourceLicense { Name = "RestSharp",
                Version = GetVersionFromFileName("RestSharp.dll"),
                LicenseName = APACHE_20,
                Website = "https://restsharp.org/",
                SourceLink = "https://github.com/restsharp/RestSharp",
                LicenseFileName = REST_SHARP_LICENSE,
                Usages = "Sticky Password / Twilio"},

            new OpenSourceLicense { Name = "SQLite .NET",
                LicenseName = HWACI,
                Version = GetVersionFromFileName("System.Data.SQLite.dll"),
                Website = "https://www.sqlite.org/",
                SourceLink = "https://system.data.sqlite.org/index.html/dir?ci=trunk",
                LicenseFileName = SQLITE_LICENSE,
                Usages = "Data source" },

            new OpenSourceLicense { Name = "OneDrive API",
                Version = GetVersionFromFileName("KoenZomers.OneDrive.Api.dll"),
                LicenseName = ECLIPSE_10,
                Website = "https://github.com/KoenZomers/OneDriveAPI",
                SourceLink = "https://downloads.example/download/opensource/onedriveapi.zip",
                LicenseFileName = ONEDRIVE_API_LICENSE,
                Usages = "One Drive explorer / data source"},

            new OpenSourceLicense { Name = "OTP Sharp",
                Version = string.Empty,
                LicenseName = MIT,
                Website = "https://bitbucket.org/devinmartin/otp-sharp/wiki/Home",
                SourceLink = "https://bitbucket.org/devinmartin/otp-sharp/src",
                LicenseFileName = OTP_SHARP_LICENSE,
                Usages = "2FA"},

            new OpenSourceLicense { Name = "Dropbox.NET",
                Version = GetVersionFromFileName("Dropbox.Api.dll"),
                LicenseName = MIT,
                Website = "https://www.dropbox.com/developers/documentation/dotnet",
                SourceLink = "https://github.com/dropbox/dropbox-sdk-dotnet",
                LicenseFileName = MIT_LICENSE,
                Usages = "DropBox explorer / data source"},

            new OpenSourceLicense { Name = "Html Agility Pack",
                Version = GetVersionFromFileName("HtmlAgilityPack.dll"),
                LicenseName = MIT,
                Website = "https://html-agility-pack.net/",
                SourceLink = "https://github.com/zzzprojects/html-agility-pack",
                LicenseFileName = MIT_LICENSE,
                Usages = "Favicon / Password Manager"},
            
            new OpenSourceLicense { Name = "IdentityModel extensions for .Net",
                Version = GetVersionFromFileName("Microsoft.IdentityModel.Tokens.dll"),
                LicenseName = MIT,
                Website = "https://www.nuget.org/packages/Microsoft.IdentityModel.Tokens/",
                SourceLink = "https://github.com/AzureAD/azure-activedirectory-identitymodel-extensions-for-dotnet",
                LicenseFileName = MIT_LICENSE,
                Usages = "Lucid"
                },
            
            new OpenSourceLicense { Name = "ADAL.NET",
                Version = GetVersionFromFileName("Microsoft.IdentityModel.Clients.ActiveDirectory.dll"),
                LicenseName = MIT,
                Website = "https://www.nuget.org/packages/Microsoft.IdentityModel.Clients.ActiveDirectory/",
                SourceLink = "https://github.com/AzureAD/azure-activedirectory-library-for-dotnet",
                LicenseFileName = MIT_LICENSE,
                Usages = "Lucid (?), SQL Server (?)"
            },
            
            new OpenSourceLicense { Name = "QRCoder",
                Version = GetVersionFromFileName("QRCoder.dll"),
                LicenseName = MIT,
                Website = "https://github.com/codebude/QRCoder",
                SourceLink = "https://github.com/codebude/QRCoder",
                LicenseFileName = MIT_LICENSE,
                Usages = "OTP"},

            new OpenSourceLicense { Name = "websocket-sharp",
                Version = GetVersionFromFileName("websocket-sharp.dll"),
                LicenseName = MIT,
                Website = "https://sta.github.io/websocket-sharp/",
                SourceLink = "https://github.com/sta/websocket-sharp",
                LicenseFileName = MIT_LICENSE,
                Usages = "vmware"},

            new OpenSourceLicense { Name = "OidcClient2",
                Version = GetVersionFromFileName("IdentityModel.OidcClient.dll"),
                LicenseName = APACHE_20,
                Website = "https://github.com/IdentityModel/IdentityModel.OidcClient2",
                SourceLink = "https://github.com/IdentityModel/IdentityModel.OidcClient2",
                LicenseFileName = APACHE_20_LICENSE,
                Usages = "Lucid"},

            new OpenSourceLicense { Name = "CsvHelper",
                Version = GetVersionFromFileName("CsvHelper.dll"),
                LicenseName = APACHE_20,
                Website = "https://joshclose.github.io/CsvHelper/",
                SourceLink = "https://github.com/JoshClose/CsvHelper",
                LicenseFileName = APACHE_20_LICENSE,
                Usages = "RDM Csv Import"},

            new OpenSourceLicense { Name = "KeeperSdk",
                Version = GetVersionFromFileName("KeeperSdk.dll"),
                LicenseName = MIT,
                Website = "https://github.com/Keeper-Security/Commander",
                SourceLink = "https://github.com/Keeper-Security/Commander",
                LicenseFileName = KEEPERSDK_LICENSE,
                Usages = "Keeper"},

            new OpenSourceLicense { Name = "Google Protocol Buffers",
                Version = GetVersionFromFileName("Google.Protobuf.dll"),
                LicenseName = GOOGLE_PROTOBUF,
                Website = "https://github.com/protocolbuffers/protobuf",
                SourceLink = "https://github.com/protocolbuffers/protobuf",
                LicenseFileName = GOOGLE_PROTOBUF_LICENSE,
                Usages = "Keeper"},

            new OpenSourceLicense { Name = "Konscious.Security.Cryptography.Argon2",
                Version = GetVersionFromFileName("Konscious.Security.Cryptography.Argon2.dll"),
                LicenseName = MIT,
                Website = "https://www.nuget.org/packages/Konscious.Security.Cryptography.Argon2/",
                SourceLink = "https://github.com/kmaragon/Konscious.Security.Cryptography",
                LicenseFileName = KONSCIOUS_SECURITY_CRYPTOGRAPHY_LICENSE,
                Usages = "PasswordManagerAccess"},

            new OpenSourceLicense { Name = "Konscious.Security.Cryptography.Blake2",
                Version = GetVersionFromFileName("Konscious.Security.Cryptography.Blake2.dll"),
                LicenseName = MIT,
                Website = "https://www.nuget.org/packages/Konscious.Security.Cryptography.Blake2/",
                SourceLink = "https://github.com/kmaragon/Konscious.Security.Cryptography",
                LicenseFileName = KONSCIOUS_SECURITY_CRYPTOGRAPHY_LICENSE,
                Usages = "PasswordManagerAccess"},

            new OpenSourceLicense { Name = "PasswordManagerAccess",
                Version = GetVersionFromFileName("PasswordManagerAccess.dll"),
                LicenseName = MIT,
                Website = "https://www.nuget.org/packages/PasswordManagerAccess/6.0.0",
                SourceLink = "https://github.com/detunized/password-manager-access",
                LicenseFileName = PASSWORD_MANAGER_ACCESS_LICENSE,
                Usages = "Dashlane, Bitwarden, 1Password, Roboform"},

            new OpenSourceLicense { Name = "VaultSharp",
                Version = GetVersionFromFileName("VaultSharp.dll"),
                LicenseName =  APACHE_20,
                Website = "https://www.vaultproject.io/",
                SourceLink = "https://github.com/rajanadar/VaultSharp",
                LicenseFileName = APACHE_20_LICENSE,
                Usages = "HashiCorp Vault Credential"},

            new OpenSourceLicense { Name = "Handlebars.Net",
                Version = GetVersionFromFileName("Handlebars.dll"),
                LicenseName =  MIT,
                Website = "https://github.com/Handlebars-Net/Handlebars.Net",
                DownloadLink = "https://github.com/Handlebars-Net/Handlebars.Net/releases",
                SourceLink = "https://github.com/Handlebars-Net/Handlebars.Net",
                LicenseFileName = HANDLEBARS_NET_LICENSE,
                Usages = "HTML templating"},

            new OpenSourceLicense { Name = "Azure Security Key Vault Secrets",
                Version = GetVersionFromFileName("Azure.Security.KeyVault.Secrets.dll"),
                LicenseName = MIT,
                Website = "https://www.nuget.org/packages/Azure.Security.KeyVault.Secrets/",
                SourceLink = "https://github.com/Azure/azure-sdk-for-net/blob/2d11c6664e68c145a988729e6598449bba130694/sdk/keyvault/Azure.Security.KeyVault.Secrets/README.md",
                LicenseFileName = MIT_LICENSE,
                Usages = "Azure Key Vault Credential"},

            new OpenSourceLicense { Name = "TOAST UI Editor",
                Version = "3.1.10",
                LicenseName =  MIT,
                Website = "https://ui.toast.com/tui-editor",
                DownloadLink = "https://www.npmjs.com/package/@toast-ui/editor",
                SourceLink = "https://github.com/nhn/tui.editor",
                LicenseFileName = MIT_LICENSE,
                Usages = "Documentation (Markdown)"},

            new OpenSourceLicense { Name = "Google Apis",
                Version = GetVersionFromFileName("Google.Apis.dll"),
                LicenseName = APACHE_20,
                Website = "https://www.nuget.org/packages/Google.Apis",
                SourceLink = "https://github.com/googleapis/google-api-dotnet-client",
                LicenseFileName = APACHE_20_LICENSE,
                Usages = "Google Drive datasource, Google Drive entry"},

            new OpenSourceLicense { Name = "SharpZipLib",
                Version = GetVersionFromFileName("ICSharpCode.SharpZipLib.dll"),
                LicenseName = MIT,
                Website = "https://www.nuget.org/packages/SharpZipLib/",
                SourceLink = "https://github.com/icsharpcode/SharpZipLib",
                LicenseFileName = MIT_LICENSE,
                Usages = "File compression"},

            new OpenSourceLicense { Name = "OpenSearch.Client",
                Version = GetVersionFromFileName("OpenSearch.Client.dll"),
                LicenseName = APACHE_20,
                LicenseFileName = APACHE_20_LICENSE,
                Website = "https://www.nuget.org/packages/OpenSearch.Client",
                SourceLink = "https://github.com/opensearch-project/opensearch-net",
                Usages = "Telemetry"},

            new OpenSourceLicense { Name = "OpenSSH Parser",
                Version = "1.0",
                LicenseName = MIT,
                SourceLink = "https://github.com/JeremySkinner/Ssh-Config-Parser",},
            }.ToArray();
        }
    }
}
