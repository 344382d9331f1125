/*
 * Power actions. Each boot target (BIOS, floppy, CD-ROM, PXE) has a power-on and a reset member,
 * numbered in pairs from 1000.
 */
namespace Daldevel.RemoteDesktopManager.Managers
{
    public enum PowerState
    {
        PowerOn = 2,
        PowerCycle = 5,
        PowerOff = 8,
        Reset = 10,

        PowerToBios = 1000,
        ResetToBios = 1001,

        PowerToFloppy = 1002,
        ResetToFloppy = 1003,

        PowerToCdRom = 1004,
        ResetToCdRom = 1005,

        PowerToPxe = 1006,
        ResetToPxe = 1007,
    }
}
