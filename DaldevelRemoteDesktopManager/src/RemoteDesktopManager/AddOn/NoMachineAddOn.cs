/*
 * Starts an external remote-session client inside an app bundle. ConnectExternal finds the
 * installed application, picks a profile argument from the XML configuration, and launches the
 * executable inside the bundle. A profile is either a path on disk or embedded bytes.
 * CreateProfileFile writes embedded bytes to a temporary .nxs file and first sets the login user
 * through ModifyXml when a user name exists. The credential getters and setters round-trip one
 * field through the parameter XML. A missing application, profile or executable shows a message
 * and returns null instead of a process.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Kernel;
using System.Text;
using System.Xml;


namespace RemoteDesktopManager.AddOn
{
    public class NoMachineAddOn : BaseSessionAddOnOptional
    {
        public const string ADDON_ID = "{A393AA98-30CA-432B-8B59-11FE36716A1C}";
        private const string APPLICATION_EXECUTABLE = "Contents/MacOS/nxplayer";
        private const string APPLICATION_NAME = "NoMachine";
        private const string DEFAULT_PATH = "NoMachine.app";

        #region IAddOn
        public override string AddOnDescription => "NoMachine AddOn";

        public override Guid AddOnID => new Guid(ADDON_ID);

        /// <summary>
        /// Version of the assembly that holds the runtime type of this instance.
        /// </summary>
        public override string AddOnVersion => this.GetType().Assembly.GetName().Version.ToString();

        public override ConnectionCategory ConnectionCategory => ConnectionCategory.Remote;

        public override string Name => APPLICATION_NAME;

        public override bool SupportCredentialRepository => true;

        public override bool SupportCredentials => true;

        public override string SvgName => SvgNames.NoMachine;

        public override Process ConnectExternal(string parameters)
        {
            string applicationDirectory = InstallationPathService.GetFullPathForApplication(APPLICATION_NAME);
            // Rejects a location that is null, empty or whitespace, or one that contains ".Trash",
            // so an application found in the trash is not launched.
            if (string.IsNullOrEmpty(applicationDirectory) || applicationDirectory.Trim().Length == 0 ||
                applicationDirectory.Contains(".Trash"))
            {
                UIService.ShowErrorMessage(string.Format(MsgResources.UnableToFindTheXApplicationMakeSureItSInstalled, APPLICATION_NAME), false);
                return null;
            }

            var configuration = NoMachineConfiguration.FromXml(parameters);
            var arguments = new ProcessArgumentBuilder(string.Empty);

            // A path-only profile is used only when there are no embedded bytes, and the file must
            // still exist on disk.
            if (!string.IsNullOrEmpty(configuration.Profile) && configuration.ProfileData == null)
            {
                if (!File.Exists(configuration.Profile))
                {
                    UIService.ShowErrorMessage(string.Format(MsgResources.ExternalProfileFileXNoLongerExists, configuration.Profile), false);
                    return null;
                }

                // Quoted so a profile path that contains spaces stays a single argument.
                arguments.AddValue(ProcessArgumentBuilder.QuoteString(configuration.Profile));
            }
            else if (configuration.ProfileData != null)
            {
                // Embedded profile bytes are written to a temporary file, and that file's path
                // becomes the argument.
                string profileDocument = CreateProfileFile(configuration);
                arguments.AddValue(ProcessArgumentBuilder.QuoteString(profileDocument));

            }

            // Joins the application directory with the executable's relative path inside the
            // bundle, Contents/MacOS/..., and checks that the result exists before starting.
            string path = Path.Combine(applicationDirectory, APPLICATION_EXECUTABLE);
            if (!File.Exists(path))
            {
                UIService.ShowWarningMessage(MsgResources.UnableToFindNoMachineExecutable, false);
                return null;
            }

            // With no profile, the argument string is empty and the client starts bare.
            return Process.Start(path, arguments.ToString());
        }



        public override ISessionEditorUserControl CreateEditor()
        {
            // No editor control on this platform, so the call throws.
            throw new PlatformNotSupportedException();
        }

        /// <summary>
        /// Parses the parameter XML and returns its Password field.
        /// </summary>
        public override string GetPassword(string parameters, Connection connection)
        {
            return NoMachineConfiguration.FromXml(parameters).Password;
        }

        public override string GetUserName(string parameters, Connection connection)
        {
            return NoMachineConfiguration.FromXml(parameters).Username;
        }

        /// <summary>
        /// Parses the XML, replaces Password, and returns the new XML for the caller to store.
        /// </summary>
        public override string SetPassword(string parameters, string password, Connection connection)
        {
            NoMachineConfiguration configuration = NoMachineConfiguration.FromXml(parameters);
            configuration.Password = password;

            return configuration.ToXml();
        }

        /// <summary>
        /// Same round trip, applied to Username.
        /// </summary>
        public override string SetUserName(string parameters, string userName, Connection connection)
        {
            NoMachineConfiguration configuration = NoMachineConfiguration.FromXml(parameters);
            configuration.Username = userName;

            return configuration.ToXml();
        }
        #endregion


        /// <summary>
        /// Creates the profile file.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns>The path of the file.</returns>
        private string CreateProfileFile(NoMachineConfiguration configuration)
        {
            // A null configuration gives null, before any file work starts.
            if (null == configuration)
                return null;

            byte[] profileData = configuration.ProfileData;
            string profileName = configuration.Profile;

            // The temporary name reuses Profile as a file name, so a Profile of "office" gives
            // <temp>/office.nxs.
            string tempDoc = Path.Combine(FileService.TempDirectory, profileName + ".nxs");

            try
            {
                // Deletes any earlier file of the same name so the profile is written fresh.
                if (File.Exists(tempDoc))
                {
                    File.Delete(tempDoc);
                }

                // Creates the file, empty, and closes it at once; File.WriteAllText below fills in
                // the content.
                using (FileStream file = File.Create(tempDoc))
                {
                }

                // Decodes the bytes with the system default encoding, taking every byte except the
                // last one.
                string xml = Encoding.Default.GetString(profileData, 0, profileData.Length - 1);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                // The login user is rewritten only when a user name is configured; otherwise the
                // profile keeps its own user.
                if (!string.IsNullOrEmpty(configuration.Username))
                    ModifyXml(doc, configuration);

                string outterXml = doc.OuterXml;

                // XmlDocument.OuterXml return invalid Xml 3.0 :<NXClientSettings version="3.0"><!DOCTYPE NXClientSettings []> command
                // need to wipe out [] to avoid in a error tag in the profile
                outterXml = outterXml.Replace(@"<!DOCTYPE NXClientSettings[]>", @"<!DOCTYPE NXClientSettings>");


                // Writes the patched XML and returns the path that ConnectExternal passes to the
                // client.
                File.WriteAllText(tempDoc, outterXml);
                return tempDoc;
            }
            catch (Exception ex)
            {
                // Any failure in reading, parsing or writing is logged without a prompt and gives
                // empty text.
                LogManager.LogSilentError(ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the profile's login user. Among the children of the document's second top-level
        /// node, it finds each one that has an attribute whose value is "login" (any case). Under
        /// that child, it finds each element with key="user" and sets that element's value
        /// attribute to Username. For example, &lt;group name="Login"&gt;&lt;option key="User"
        /// value="old"/&gt;&lt;/group&gt; ends with value set to the configured user name.
        /// </summary>
        private void ModifyXml(XmlDocument document, NoMachineConfiguration configuration)
        {
            // A document with fewer than two top-level nodes is left unchanged.
            if (document.ChildNodes.Count < 2)
                return;

            XmlNode mainNode = document.ChildNodes[1];

            if (!mainNode.HasChildNodes)
                return;

            for (int i = 0; i < mainNode.ChildNodes.Count; i++)
            {
                XmlNode childNode = mainNode.ChildNodes[i];
                if (childNode.Attributes != null && childNode.Attributes.Count > 0)
                {
                    for (int j = 0; j < childNode.Attributes.Count; j++)
                    {
                        // Matches on an attribute's value, not its name, so any attribute equal to
                        // "login" qualifies its element.
                        if (childNode.Attributes[j].Value.ToLowerInvariant() == "login"
                            && childNode.HasChildNodes)
                        {
                            for (int k = 0; k < childNode.ChildNodes.Count; k++)
                            {
                                XmlNode grandChildNode = childNode.ChildNodes[k];

                                if (grandChildNode.Attributes != null && grandChildNode.Attributes.Count > 0)
                                {
                                    // Requires an attribute named "key" whose value is "user"; the
                                    // names and values are compared in lower case.
                                    if (grandChildNode.Attributes.Cast<XmlAttribute>().Any(attr => attr.Name.ToLowerInvariant() == "key" && attr.Value.ToLowerInvariant() == "user"))
                                    {
                                        for (int l = 0; l < grandChildNode.Attributes.Count; l++)
                                        {
                                            XmlAttribute grandChildAttribute = grandChildNode.Attributes[l];
                                            // Only the attribute named "value" is overwritten; the
                                            // other attributes on the element stay as they are.
                                            if (grandChildAttribute.Name.ToLowerInvariant() == "value")
                                            {
                                                grandChildAttribute.Value = configuration.Username;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
