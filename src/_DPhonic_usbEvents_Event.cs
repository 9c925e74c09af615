/*
 * Declares the managed events a caller subscribes to for the control's outgoing interface, one per
 * sink method, each typed by its own handler delegate. The ComEventInterface attribute names
 * _DPhonic_usbEvents_EventProvider as the class that implements these events, and Program and the
 * tests create that class by reading the attribute.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    /// <summary>
    /// The .NET face of _DPhonic_usbEvents: the runtime hands each subscription to the provider.
    /// </summary>
    [ComEventInterface(typeof(_DPhonic_usbEvents), typeof(_DPhonic_usbEvents_EventProvider)), ComVisible(false)]
    public interface _DPhonic_usbEvents_Event
    {
        /// <summary>
        /// Each event's name must match the sink method of the same name, as spelled there, because
        /// DeclarationTests looks up every sink method by its name here.
        /// </summary>
        event _DPhonic_usbEvents_PlugOutEventHandler PlugOut;
        event _DPhonic_usbEvents_PLugInEventHandler PLugIn;
        event _DPhonic_usbEvents_HookOffEventHandler HookOff;
        event _DPhonic_usbEvents_HangUpEventHandler HangUp;
        event _DPhonic_usbEvents_HangIngEventHandler HangIng;
        event _DPhonic_usbEvents_RingEventHandler Ring;
        event _DPhonic_usbEvents_CallIdEventHandler CallId;
        event _DPhonic_usbEvents_DtmfKeyEventHandler DtmfKey;
        event _DPhonic_usbEvents_RingCancelEventHandler RingCancel;
        event _DPhonic_usbEvents_PlayEndEventHandler PlayEnd;
        event _DPhonic_usbEvents_PlayErrorEventHandler PlayError;
        event _DPhonic_usbEvents_DeviceErrorEventHandler DeviceError;
        event _DPhonic_usbEvents_DeviceAlarmEventHandler DeviceAlarm;
        event _DPhonic_usbEvents_LineIdleEventHandler LineIdle;
        event _DPhonic_usbEvents_LineVoltageEventHandler LineVoltage;
        event _DPhonic_usbEvents_StreamVoiceEventHandler StreamVoice;
        event _DPhonic_usbEvents_ReverseHookoffEventHandler ReverseHookoff;
        event _DPhonic_usbEvents_RingStopEventHandler RingStop;
    }
}
