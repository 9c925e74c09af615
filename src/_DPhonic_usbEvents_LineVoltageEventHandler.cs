/*
 * Managed-only handler type for LineVoltage: handle plus an int voltage.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    [ComVisible(false)]
    public delegate void _DPhonic_usbEvents_LineVoltageEventHandler(int uboxHandle, int voltage);
}
