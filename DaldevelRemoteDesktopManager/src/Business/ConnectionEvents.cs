using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Business.Options;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The events of an entry: one event before/after connecting and disconnecting, Wake-on-LAN
    /// with a port check, port knocking, the before-connection message and the typing macro.
    /// </summary>
    public class ConnectionEvents
    {
        public ConnectionEventInfo BeforeConnection { get; set; } = new ConnectionEventInfo();

        public ConnectionEventInfo AfterConnection { get; set; } = new ConnectionEventInfo();

        public ConnectionEventInfo BeforeDisconnection { get; set; } = new ConnectionEventInfo();

        public ConnectionEventInfo AfterDisconnection { get; set; } = new ConnectionEventInfo();

        [XmlIgnore]
        public ConnectionEventType BeforeConnectionEvent
        {
            get => BeforeConnection?.EventType ?? ConnectionEventType.None;
            set => (BeforeConnection ??= new ConnectionEventInfo()).EventType = value;
        }

        [XmlIgnore]
        public ConnectionEventType AfterConnectionEvent
        {
            get => AfterConnection?.EventType ?? ConnectionEventType.None;
            set => (AfterConnection ??= new ConnectionEventInfo()).EventType = value;
        }

        [XmlIgnore]
        public ConnectionEventType BeforeDisconnectionEvent
        {
            get => BeforeDisconnection?.EventType ?? ConnectionEventType.None;
            set => (BeforeDisconnection ??= new ConnectionEventInfo()).EventType = value;
        }

        [XmlIgnore]
        public ConnectionEventType AfterDisconnectionEvent
        {
            get => AfterDisconnection?.EventType ?? ConnectionEventType.None;
            set => (AfterDisconnection ??= new ConnectionEventInfo()).EventType = value;
        }

        public BeforeConnectionPowerOnMode BeforeConnectionPowerOnMode { get; set; }

        /// <summary>
        /// MAC address the Wake-on-LAN magic packet wakes (e.g. 00:11:22:33:44:55).
        /// </summary>
        public string BeforeConnectionWOLMacAddress { get; set; }

        /// <summary>
        /// Address the magic packet is sent to.
        /// </summary>
        public string BeforeConnectionWOLBroadcastAddress { get; set; } = "255.255.255.255";

        /// <summary>
        /// UDP port the magic packet is sent to.
        /// </summary>
        public int BeforeConnectionWOLPort { get; set; } = 9;

        /// <summary>
        /// Extra tries of the port check after waking the host.
        /// </summary>
        public int BeforeConnectionWOLRetryCount { get; set; } = 3;

        /// <summary>
        /// Seconds one port check waits for the host to answer.
        /// </summary>
        public int BeforeConnectionWOLPortScanTimeout { get; set; } = 5;

        public int[] BeforeConnectionPortKnocks { get; set; }

        public PortKnockVerboseLevel BeforeConnectionPortKnockVerboseLevel { get; set; }

        /// <summary>
        /// Seconds between two knocks.
        /// </summary>
        public int BeforeConnectionPortKnockInterval { get; set; }

        public PortKnockProtocol BeforeConnectionPortKnockProtocol { get; set; }

        public int[] AfterDisconnectionPortKnocks { get; set; }

        public PortKnockVerboseLevel AfterDisconnectionPortKnockVerboseLevel { get; set; }

        /// <summary>
        /// Seconds between two knocks.
        /// </summary>
        public int AfterDisconnectionPortKnockInterval { get; set; }

        public PortKnockProtocol AfterDisconnectionPortKnockProtocol { get; set; }

        /// <summary>
        /// Message shown before connecting; with a pass code the user must type it to go on.
        /// </summary>
        public string BeforeConnectionPromptMessage { get; set; }

        public string BeforeConnectionPassCode { get; set; }

        /// <summary>
        /// True: the message is shown later in the connection sequence, not at its start.
        /// </summary>
        public bool BeforeConnectionPromptMessageLate { get; set; }

        public EventMessagePromptMode BeforeConnectionMessagePromptMode { get; set; }

        /// <summary>
        /// The value entered at the before-connection prompt (set flag, value); not stored.
        /// </summary>
        [XmlIgnore]
        public (bool IsSet, string Value) BeforeConnectionPromptVariable { get; set; }

        public bool AfterConnectionTypingMacroEnabled { get; set; }

        public AfterConnectionMacroMode AfterConnectionMode { get; set; }

        /// <summary>
        /// Inline macro: text typed into the session, with {ENTER}, {TAB} and {DELAY ms} commands.
        /// </summary>
        public string AfterConnectionTypingMacro { get; set; }

        /// <summary>
        /// ID of the macro entry typed when the mode is Macro.
        /// </summary>
        public string AfterConnectionTypingMacroID { get; set; }

        /// <summary>
        /// Seconds to wait after connecting before typing.
        /// </summary>
        public int AfterConnectionTypingMacroInitialDelay { get; set; }

        /// <summary>
        /// Milliseconds between two typed characters.
        /// </summary>
        public int AfterConnectionTypingMacroDelayValue { get; set; } = 10;

        /// <summary>
        /// Milliseconds waited after a command ({ENTER}, {TAB}).
        /// </summary>
        public int AfterConnectionTypingMacroCommandDelayValue { get; set; } = 100;

        public ConnectionEventInfo GetBeforeConnectEvent(bool copy) => Get(BeforeConnection, copy);

        public ConnectionEventInfo GetAfterConnectEvent() => AfterConnection;

        public ConnectionEventInfo GetBeforeDisconnectEvent(bool copy) => Get(BeforeDisconnection, copy);

        public ConnectionEventInfo GetAfterDisconnectEvent() => AfterDisconnection;

        private static ConnectionEventInfo Get(ConnectionEventInfo info, bool copy)
        {
            return copy ? info?.Clone() : info;
        }
    }
}
