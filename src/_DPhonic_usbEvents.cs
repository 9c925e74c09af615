/*
 * Declares the outgoing dispatch interface through which the COM control calls back into a
 * subscriber. Each of its eighteen methods has a delegate with matching parameters and an event of
 * the same name on Phonic_usbClass. The component invokes them by DispIds 1 to 18. Each callback's
 * first argument is an int uboxHandle, the same type the control's methods take.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    /// <summary>
    /// The Guid is the source interface ID that the component's connection point is looked up by,
    /// so it must match the component's.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2CF5A0BA-980D-46F3-995D-22C779337612"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DPhonic_usbEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlugOut(int uboxHandle);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PLugIn(int uboxHandle);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HookOff(int uboxHandle);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HangUp(int uboxHandle);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HangIng(int uboxHandle);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Ring(int uboxHandle);
        /// <summary>
        /// The three strings arrive as BSTRs and are converted to managed strings before any
        /// handler runs.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CallId(int uboxHandle, [MarshalAs(UnmanagedType.BStr)] string callerNumber, [MarshalAs(UnmanagedType.BStr)] string callerTime, [MarshalAs(UnmanagedType.BStr)] string callerName);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DtmfKey(int uboxHandle, int dtmfCode);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RingCancel(int uboxHandle);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlayEnd(int uboxHandle);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlayError(int uboxHandle);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceError(int uboxHandle);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceAlarm(int uboxHandle, int param);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LineIdle(int uboxHandle);
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LineVoltage(int uboxHandle, int voltage);
        /// <summary>
        /// pVoice is passed by reference to one short, with size passed as a separate value.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StreamVoice(int uboxHandle, ref short pVoice, short size);
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ReverseHookoff(int uboxHandle);
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RingStop(int uboxHandle);
    }
}
