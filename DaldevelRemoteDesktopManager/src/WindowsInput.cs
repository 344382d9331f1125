/*
 * Input records for mouse, keyboard and hardware events, plus an INPUT wrapper that pairs a Type
 * tag with the event data. A dispatcher interface accepts a batch of such records, and a web view
 * interface runs script and sets a proxy.
 */
using System;

namespace Daldevel.RemoteDesktopManager
{
    public struct HARDWAREINPUT
    {
        public uint Msg;
        public ushort ParamL;
        public ushort ParamH;
    }

    public interface IInputMessageDispatcher
    {
        uint DispatchInput(INPUT[] inputs);
    }

    public struct INPUT
    {
        public uint Type;
        public MOUSEKEYBDHARDWAREINPUT Data;
    }

    public struct KEYBDINPUT
    {
        public ushort KeyCode;

        public ushort Scan;

        public uint Flags;

        public uint Time;

        public IntPtr ExtraInfo;
    }

    public interface IWebView
    {
        void ExecuteJavaScript(string script);
        void SetProxy(string host);
    }

    public struct MOUSEINPUT
    {
        public int X;

        public int Y;

        public uint MouseData;

        public uint Flags;

        public uint Time;

        public IntPtr ExtraInfo;
    }
}
