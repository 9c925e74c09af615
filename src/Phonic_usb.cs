using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    /// <summary>
    /// The interface a caller creates: `new Phonic_usb()` makes a Phonic_usbClass.
    /// </summary>
    [ComImport, Guid("E35DFCA0-7659-4A78-9DF0-1674CBD8DB5C"), CoClass(typeof(Phonic_usbClass))]
    public interface Phonic_usb : _DPhonic_usb, _DPhonic_usbEvents_Event
    {
    }
}
