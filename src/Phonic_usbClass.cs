/*
 * Binds a registered COM control so managed code can create it, call its dispatch methods and
 * subscribe to its callbacks. Constructing Phonic_usbClass makes the runtime create the COM object
 * registered under the class Guid. Every method here is extern, and the runtime forwards each call
 * to that object by its DispId. OpenDevice, CloseDevice, GetWorkMode, CheckVoiceCoder and AboutBox
 * take no handle; the other members take an int uboxHandle first. The eighteen events deliver
 * callbacks from the _DPhonic_usbEvents source interface, and each one carries a uboxHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    /// <summary>
    /// ComImport with this Guid makes new Phonic_usbClass() ask COM for the object registered under
    /// that CLSID, so creation fails at run time if no such class is registered. ClassInterface
    /// None means no class interface is generated, so members are reached through the implemented
    /// interfaces. ComSourceInterfaces names the source interface whose callbacks back the events
    /// declared below.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PHONIC_USBLib._DPhonic_usbEvents\0\0"), Guid("BB4780D9-391E-41B5-B366-434ADCFD7D10")]
    public class Phonic_usbClass : _DPhonic_usb, Phonic_usb, _DPhonic_usbEvents_Event
    {
        /// <summary>
        /// DispId 1 must equal the component's own dispatch ID for OpenDevice. Calls are resolved
        /// by these numbers, not by name or declaration order, so renaming a method is harmless but
        /// renumbering breaks the binding. The result is an int, unlike the short results of the
        /// handle-taking methods.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int OpenDevice(short workmode);
        /// <summary>
        /// Returns void, so the caller gets no result code from this call.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void CloseDevice();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetWorkMode();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short CheckVoiceCoder(short voicecoder);
        /// <summary>
        /// filename is marshaled to a BSTR for the call, and coder is passed through as a plain
        /// short.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short RecordFile(int uboxHandle, [MarshalAs(UnmanagedType.BStr)] string filename, short coder);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short RecordStream(int uboxHandle, short coder);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short StopRecord(int uboxHandle);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetHangThreshold(int uboxHandle, short threshold);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short StartReadLineVoltage(int uboxHandle);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short StopReadLineVoltage(int uboxHandle);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SendDtmf(int uboxHandle, [MarshalAs(UnmanagedType.BStr)] string dtmfNum);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short CloseAgc(int uboxHandle, int bclose);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern float GetDeviceVersionNum(int uboxHandle);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetLineState(int uboxHandle);
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetMicVolume(int uboxHandle, short volume);
        [DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetSpeakerVolume(int uboxHandle, short volume);
        /// <summary>
        /// threshold is passed by value, so the component cannot hand a value back through it; any
        /// result arrives only as the short return.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetHangThreshold(int uboxHandle, short threshold);
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetHookOffThreshold(int uboxHandle);
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetHookOffThreshold(int uboxHandle, short threshold);
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PlayFile(int uboxHandle, [MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short StopPlay(int uboxHandle);
        [DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PlayPause(int uboxHandle);
        /// <summary>
        /// pOutdate is passed by reference to a single short, so after the call the caller's
        /// variable holds whatever the component wrote there. addr and len go through unchanged.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short ReadEeprom(int uboxHandle, short addr, ref short pOutdate, short len);
        /// <summary>
        /// Indata is declared by reference, like the read methods' output, even though its name
        /// marks it as input.
        /// </summary>
        [DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short WriteEeprom(int uboxHandle, short addr, ref short Indata, short len);
        /// <summary>
        /// Same signature as ReadEeprom but a separate dispatch ID, 25, so the two reach different
        /// members of the component.
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short ReadEepromEx(int uboxHandle, short addr, ref short pOutdate, short len);
        [DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SoftHookoff(int uboxHandle);
        [DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SoftHookon(int uboxHandle);
        /// <summary>
        /// -552 is the standard OLE dispatch ID reserved for a control's About box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Adding or removing a handler on these extern events goes through
        /// _DPhonic_usbEvents_Event, which ties the delegate to the component's callbacks. The
        /// events are declared in the same order as DispIds 1 to 18 of _DPhonic_usbEvents.
        /// </summary>
        public virtual extern event _DPhonic_usbEvents_PlugOutEventHandler PlugOut;
        public virtual extern event _DPhonic_usbEvents_PLugInEventHandler PLugIn;
        public virtual extern event _DPhonic_usbEvents_HookOffEventHandler HookOff;
        public virtual extern event _DPhonic_usbEvents_HangUpEventHandler HangUp;
        public virtual extern event _DPhonic_usbEvents_HangIngEventHandler HangIng;
        public virtual extern event _DPhonic_usbEvents_RingEventHandler Ring;
        /// <summary>
        /// The caller number, time and name arrive as BSTRs and reach the handler as managed
        /// strings.
        /// </summary>
        public virtual extern event _DPhonic_usbEvents_CallIdEventHandler CallId;
        public virtual extern event _DPhonic_usbEvents_DtmfKeyEventHandler DtmfKey;
        public virtual extern event _DPhonic_usbEvents_RingCancelEventHandler RingCancel;
        public virtual extern event _DPhonic_usbEvents_PlayEndEventHandler PlayEnd;
        public virtual extern event _DPhonic_usbEvents_PlayErrorEventHandler PlayError;
        public virtual extern event _DPhonic_usbEvents_DeviceErrorEventHandler DeviceError;
        public virtual extern event _DPhonic_usbEvents_DeviceAlarmEventHandler DeviceAlarm;
        public virtual extern event _DPhonic_usbEvents_LineIdleEventHandler LineIdle;
        public virtual extern event _DPhonic_usbEvents_LineVoltageEventHandler LineVoltage;
        /// <summary>
        /// pVoice reaches the handler by reference, alongside a separate short size.
        /// </summary>
        public virtual extern event _DPhonic_usbEvents_StreamVoiceEventHandler StreamVoice;
        public virtual extern event _DPhonic_usbEvents_ReverseHookoffEventHandler ReverseHookoff;
        public virtual extern event _DPhonic_usbEvents_RingStopEventHandler RingStop;
    }
}
