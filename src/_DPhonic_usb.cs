/*
 * Declares the dispatch interface that Phonic_usbClass implements; every call reaches the COM
 * control through IDispatch. Because the interface is IDispatch-only, the runtime looks members up
 * by DispId at each call rather than by vtable slot. That makes the DispId values the contract,
 * and they match the class's one for one; member order does not matter. The FHidden flag keeps the
 * interface out of normal type library browsing, so code usually works through the class instead.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    /// <summary>
    /// The Guid is the interface ID. It must equal the one the component answers to, or casting the
    /// COM object to this interface fails.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("E35DFCA0-7659-4A78-9DF0-1674CBD8DB5C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPhonic_usb
    {
        /// <summary>
        /// Results come back through the dispatch result and are converted to the declared type.
        /// That is an int here, short for most members, float for GetDeviceVersionNum, and nothing
        /// for CloseDevice and AboutBox.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenDevice(short workmode);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CloseDevice();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetWorkMode();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CheckVoiceCoder(short voicecoder);
        /// <summary>
        /// String arguments are sent as BSTRs.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short RecordFile(int uboxHandle, [MarshalAs(UnmanagedType.BStr)] string filename, short coder);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short RecordStream(int uboxHandle, short coder);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short StopRecord(int uboxHandle);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetHangThreshold(int uboxHandle, short threshold);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short StartReadLineVoltage(int uboxHandle);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short StopReadLineVoltage(int uboxHandle);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SendDtmf(int uboxHandle, [MarshalAs(UnmanagedType.BStr)] string dtmfNum);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CloseAgc(int uboxHandle, int bclose);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float GetDeviceVersionNum(int uboxHandle);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetLineState(int uboxHandle);
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetMicVolume(int uboxHandle, short volume);
        [DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetSpeakerVolume(int uboxHandle, short volume);
        /// <summary>
        /// threshold is a by-value input here, so only the short return can carry a value back.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetHangThreshold(int uboxHandle, short threshold);
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetHookOffThreshold(int uboxHandle);
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetHookOffThreshold(int uboxHandle, short threshold);
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short PlayFile(int uboxHandle, [MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short StopPlay(int uboxHandle);
        [DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short PlayPause(int uboxHandle);
        /// <summary>
        /// pOutdate is sent by reference, so a value the component writes lands in the caller's
        /// variable. len is not tied to any managed array in this signature.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ReadEeprom(int uboxHandle, short addr, ref short pOutdate, short len);
        [DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short WriteEeprom(int uboxHandle, short addr, ref short Indata, short len);
        /// <summary>
        /// Same parameters as ReadEeprom but dispatch ID 25, so the component sees it as a separate
        /// member.
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ReadEepromEx(int uboxHandle, short addr, ref short pOutdate, short len);
        [DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SoftHookoff(int uboxHandle);
        [DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SoftHookon(int uboxHandle);
        /// <summary>
        /// -552 is the standard OLE dispatch ID reserved for an About box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
}
