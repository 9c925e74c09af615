/*
 * Managed-only handler type for DeviceAlarm: handle plus an int param.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    [ComVisible(false)]
    public delegate void _DPhonic_usbEvents_DeviceAlarmEventHandler(int uboxHandle, int param);
}
