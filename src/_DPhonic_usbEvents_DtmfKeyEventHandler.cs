/*
 * Managed-only handler type for DtmfKey: handle plus an int dtmfCode.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    [ComVisible(false)]
    public delegate void _DPhonic_usbEvents_DtmfKeyEventHandler(int uboxHandle, int dtmfCode);
}
