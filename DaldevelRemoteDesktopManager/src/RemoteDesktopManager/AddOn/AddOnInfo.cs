/*
 * Holds the catalogue and install details of one add-on as a bindable record. Each settable
 * property stores its backing field and then calls NotifyPropertyChanged with a name, so bound
 * views refresh. The constructor gives every string field empty text, LanguageID "EN" and
 * AutoInstall true, which match the DefaultValue attributes, so XmlSerializer leaves untouched
 * values out of the XML. Each image is kept twice: as a byte array that is serialized, and as an
 * XmlIgnore image object that is decoded from those bytes through ImageManager on first read.
 * Values that exist only at run time, such as InstalledVersion, Status and OwnerID, are excluded
 * from XML.
 */
using System;
using Daldevel.RemoteDesktopManager.Managers;

namespace RemoteDesktopManager.AddOn
{
    [System.Reflection.Obfuscation]
    public class AddOnInfo : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Install state of the add-on. Status is an auto-property that nothing here assigns, so a
        /// new instance reports Unknown (0). It is XmlIgnore, so the state is never read from or
        /// written to XML.
        /// </summary>
        public enum AddOnStatus
        {
            Unknown = 0,
            Available,
            Installed,
            Outdated,
            Uninstalled,
        }

        /// <summary>
        /// Version marker. The versionStatus field holds Default (0) until VersionStatus is set,
        /// because the constructor does not assign it.
        /// </summary>
        public enum AddOnVersionStatus
        {
            Default = 0,
            New,
            Updated,
        }

        /// <summary>
        /// Kind of add-on. The type field starts at Unknown (0) because the constructor leaves it
        /// unassigned.
        /// </summary>
        public enum AddOnType
        {
            Unknown = 0,
            SessionAddOn,
            VpnAddOn,
            ImportAddOn,
            SessionToolAddOn,
            ApplicationToolAddOn,
            DatasourceAddOn,
            DataEntryAddOn,
            CustomAddOn,
            LanguageAddOn
        }

        //The unique GUID of the add-on
        private Guid addOnID;

        //The application tags using this Add-On
        private string applicationTag;

        private string author;

        private string authorEmail;

        private bool autoInstall;

        private string binairiesUrl;

        private string changeHistory;

        private string description;

        private string fileName;

        /// <summary>
        /// Cached decoded large image. Null means it has not been built yet; the ImageLarge getter
        /// fills it from the bytes on the first read.
        /// </summary>
        private Daldevel.Drawing.Image imageLarge;

        /// <summary>
        /// Serialized form of the large image. The ImageLarge setter regenerates it with
        /// ImageManager.GetImageBytes, so the bytes follow the image.
        /// </summary>
        private byte[] imageLargeBytes;

        private string imageLargeUrl;

        private Daldevel.Drawing.Image imageSmall;

        private byte[] imageSmallBytes;

        private string imageSmallUrl;

        private bool isEnterpriseOnly;

        private string languageID;

        private string lastVersion;

        /// <summary>
        /// Left at DateTime's default value until LastVersionDate is set; LastVersionDateStr
        /// formats whatever this field holds.
        /// </summary>
        private DateTime lastVersionDate;

        private string lastVersionDescription;

        private string name;

        //The Owner ID
        private Guid ownerID;

        private string sourcesUrl;

        private string supportUrl;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private AddOnType type;

        private AddOnVersionStatus versionStatus;

        private string webSiteUrl;

        /// <summary>
        /// Sets starting values that agree with each property's DefaultValue attribute, so a fresh
        /// instance serializes with those members omitted.
        /// </summary>
        public AddOnInfo()
        {
            this.binairiesUrl = string.Empty;
            this.author = string.Empty;
            this.autoInstall = true;
            this.isEnterpriseOnly = false;
            this.applicationTag = string.Empty;
            this.authorEmail = string.Empty;
            this.supportUrl = string.Empty;
            this.description = string.Empty;
            this.fileName = string.Empty;
            this.lastVersion = string.Empty;
            this.lastVersionDescription = string.Empty;
            this.changeHistory = string.Empty;
            // LanguageID starts as "EN" to match its DefaultValue("EN"), so an omitted value
            // reads back as "EN".
            this.languageID = "EN";
            // Set to empty text even though it is never serialized, so a new instance reports ""
            // rather than null.
            this.InstalledVersion = string.Empty;
            this.name = string.Empty;
            this.sourcesUrl = string.Empty;
            this.webSiteUrl = string.Empty;
            this.imageLargeUrl = string.Empty;
            this.imageSmallUrl = string.Empty;
        }

        /// <summary>
        /// Gets the unique GUID of the add-on
        /// </summary>
        public Guid AddOnID
        {
            get { return this.addOnID; }
            set
            {
                this.addOnID = value;
                this.NotifyPropertyChanged("AddOnID");
            }
        }

        /// <summary>
        /// The DefaultValue of "" matches the constructor, so XmlSerializer writes this element
        /// only when the tag is not empty.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string ApplicationTag
        {
            get { return this.applicationTag; }
            set
            {
                this.applicationTag = value;
                NotifyPropertyChanged("ApplicationTag");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Author
        {
            get { return this.author; }
            set
            {
                this.author = value;
                this.NotifyPropertyChanged("Author");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string AuthorEmail
        {
            get { return this.authorEmail; }
            set
            {
                this.authorEmail = value;
                this.NotifyPropertyChanged("AuthorEmail");
            }
        }

        /// <summary>
        /// The DefaultValue of true matches the constructor, so only a false value appears in the
        /// XML.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool AutoInstall
        {
            get { return this.autoInstall; }
            set
            {
                this.autoInstall = value;
                this.NotifyPropertyChanged("AutoInstall");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string BinairiesUrl
        {
            get { return this.binairiesUrl; }
            set
            {
                this.binairiesUrl = value;
                this.NotifyPropertyChanged("BinairiesUrl");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string ChangeHistory
        {
            get { return this.changeHistory; }
            set
            {
                this.changeHistory = value;
                this.NotifyPropertyChanged("ChangeHistory");
            }
        }

        /// <summary>
        /// Gets the English version of the description
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Description
        {
            get { return this.description; }
            set
            {
                this.description = value;
                this.NotifyPropertyChanged("Description");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string FileName
        {
            get { return this.fileName; }
            set
            {
                this.fileName = value;
                this.NotifyPropertyChanged("FileName");
            }
        }

        /// <summary>
        /// Gets or sets the image large.
        /// </summary>
        /// <value>The icon.</value>
        [System.Xml.Serialization.XmlIgnore()]
        public Daldevel.Drawing.Image ImageLarge
        {
            get
            {
                // Lazy decode: the first read builds the image from ImageLargeBytes, and later
                // reads return the cached object.
                if (this.imageLarge == null)
                {
                    // Requests size 32 for the large image, while ImageSmall requests 16 from the
                    // same call.
                    this.imageLarge = ImageManager.GetImageFromImageBytes(this.ImageLargeBytes, 32);
                }

                return this.imageLarge;
            }
            // Stores the image and converts it back to bytes, so the serialized bytes describe the
            // same picture. Both names are raised because both the image view and the bytes view
            // changed.
            set
            {
                this.imageLarge = value;
                this.imageLargeBytes = ImageManager.GetImageBytes(value);
                this.NotifyPropertyChanged("ImageLarge");
                this.NotifyPropertyChanged("ImageLargeBytes");
            }
        }

        public byte[] ImageLargeBytes
        {
            get { return this.imageLargeBytes; }
            set
            {
                // Raises both ImageLarge and ImageLargeBytes, so anything bound to either one
                // re-reads it.
                this.imageLargeBytes = value;
                this.NotifyPropertyChanged("ImageLarge");
                this.NotifyPropertyChanged("ImageLargeBytes");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string ImageLargeUrl
        {
            get { return this.imageLargeUrl; }
            set
            {
                this.imageLargeUrl = value;
                this.NotifyPropertyChanged("ImageLargeUrl");
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Daldevel.Drawing.Image ImageSmall
        {
            get
            {
                // Same lazy pattern as ImageLarge: decode from ImageSmallBytes on the first read,
                // then reuse the cached object.
                if (this.imageSmall == null)
                {
                    // Size 16 for the small image, compared with 32 for the large one.
                    this.imageSmall = ImageManager.GetImageFromImageBytes(this.ImageSmallBytes, 16);
                }

                return this.imageSmall;
            }
            set
            {
                // Keeps imageSmallBytes in step with the assigned image, so the serialized form
                // matches, then raises both names.
                this.imageSmall = value;
                this.imageSmallBytes = ImageManager.GetImageBytes(value);
                this.NotifyPropertyChanged("ImageSmall");
                this.NotifyPropertyChanged("ImageSmallBytes");
            }
        }

        public byte[] ImageSmallBytes
        {
            get { return this.imageSmallBytes; }
            set
            {
                // Raises both ImageSmall and ImageSmallBytes, so views bound to either one
                // refresh.
                this.imageSmallBytes = value;
                this.NotifyPropertyChanged("ImageSmall");
                this.NotifyPropertyChanged("ImageSmallBytes");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string ImageSmallUrl
        {
            get { return this.imageSmallUrl; }
            set
            {
                this.imageSmallUrl = value;
                this.NotifyPropertyChanged("ImageSmallUrl");
            }
        }

        /// <summary>
        /// Run-time value only. It is marked XmlIgnore and raises no change notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string InstalledVersion { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool IsEnterpriseOnly
        {
            get { return this.isEnterpriseOnly; }
            set
            {
                this.isEnterpriseOnly = value;
                this.NotifyPropertyChanged("EnterpriseOnly");
            }
        }

        [System.ComponentModel.DefaultValue("EN")]
        public string LanguageID
        {
            get { return this.languageID; }
            set
            {
                this.languageID = value;
                this.NotifyPropertyChanged("LanguageID");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string LastVersion
        {
            get { return this.lastVersion; }
            set
            {
                this.lastVersion = value;
                this.NotifyPropertyChanged("LastVersion");
            }
        }

        /// <summary>
        /// Plain auto-property with no DefaultValue and no XmlIgnore. It is serialized with its
        /// value and raises no PropertyChanged.
        /// </summary>
        public bool IsIntegrated { get; set; }

        public DateTime LastVersionDate
        {
            get { return this.lastVersionDate; }
            set
            {
                this.lastVersionDate = value;
                this.NotifyPropertyChanged("LastVersionDate");
            }
        }

        /// <summary>
        /// Read-only text form of lastVersionDate, using the current culture's short date pattern.
        /// It is marked XmlIgnore, so it is not written to XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string LastVersionDateStr
        {
            get { return this.lastVersionDate.ToShortDateString(); }
        }

        [System.ComponentModel.DefaultValue("")]
        public string LastVersionDescription
        {
            get { return this.lastVersionDescription; }
            set
            {
                this.lastVersionDescription = value;
                this.NotifyPropertyChanged("LastVersionDescription");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                this.NotifyPropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Daldevel.Drawing.Image NewImage { get; set; }

        /// <summary>
        /// Gets the Owner ID
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Guid OwnerID
        {
            get { return this.ownerID; }
            set
            {
                this.ownerID = value;
                this.NotifyPropertyChanged("OwnerID");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string SourcesUrl
        {
            get { return this.sourcesUrl; }
            set
            {
                this.sourcesUrl = value;
                this.NotifyPropertyChanged("SourcesUrl");
            }
        }

        /// <summary>
        /// Run-time install state. It is not serialized and raises no PropertyChanged, so bound
        /// views do not see changes on their own.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public AddOnStatus Status { get; set; }

        /// <summary>
        /// Gets a description of the version status
        /// </summary>
        public string StatusDescription
        {
            // Returns empty text for every status.
            get { return string.Empty; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Daldevel.Drawing.Image StatusImage { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string SupportUrl
        {
            get { return this.supportUrl; }
            set
            {
                this.supportUrl = value;
                this.NotifyPropertyChanged("SupportUrl");
            }
        }

        /// <summary>
        /// Run-time icon name. It is excluded from XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string SvgName { get; set; }

        public string TrackPageView
        {
            // Trims Name, replaces each space with "_" and appends ".zip". For example " My Tool "
            // becomes "My_Tool.zip", and the constructor's empty Name gives ".zip".
            get { return this.Name.Trim().Replace(" ", "_") + ".zip"; }
        }

        public AddOnType Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.NotifyPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Gets a description of the version Type
        /// </summary>
        public string TypeDescription
        {
            // Returns empty text for every type.
            get { return string.Empty; }
        }

        public AddOnVersionStatus VersionStatus
        {
            get { return this.versionStatus; }
            set
            {
                this.versionStatus = value;
                this.NotifyPropertyChanged("VersionStatus");
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string WebSiteUrl
        {
            get { return this.webSiteUrl; }
            set
            {
                this.webSiteUrl = value;
                this.NotifyPropertyChanged("WebSiteUrl");
            }
        }

        /// <summary>
        /// Single point through which every setter raises PropertyChanged. It is protected so
        /// subclasses can raise it too.
        /// </summary>
        protected void NotifyPropertyChanged(string property)
        {
            // With no subscribers the event is null, so the call is skipped and nothing happens.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
}
