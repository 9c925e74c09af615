/*
 * Handler type for StreamVoice: handle, a short by reference, and size.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    [ComVisible(false)]
    public delegate void _DPhonic_usbEvents_StreamVoiceEventHandler(int uboxHandle, ref short pVoice, short size);
}
