/*
 * Managed-only handler type for HangIng, taking just the uboxHandle.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    [ComVisible(false)]
    public delegate void _DPhonic_usbEvents_HangIngEventHandler(int uboxHandle);
}
