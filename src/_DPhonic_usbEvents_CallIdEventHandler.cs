/*
 * Managed-only handler type for CallId: handle plus three caller strings.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    [ComVisible(false)]
    public delegate void _DPhonic_usbEvents_CallIdEventHandler(int uboxHandle, [MarshalAs(UnmanagedType.BStr)] string callerNumber, [MarshalAs(UnmanagedType.BStr)] string callerTime, [MarshalAs(UnmanagedType.BStr)] string callerName);
}
