/*
 * Managed-only handler type for RingCancel, taking just the uboxHandle.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    [ComVisible(false)]
    public delegate void _DPhonic_usbEvents_RingCancelEventHandler(int uboxHandle);
}
