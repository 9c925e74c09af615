/*
 * Receives the control's outgoing calls and forwards each to the delegate held in the field named
 * for that method, which the event provider fills and empties. A method whose field is null does
 * nothing, so the control may call any member even when no handler is subscribed to it. Arguments
 * pass through unchanged, including StreamVoice's ref to the first voice sample.
 */
using System.Runtime.InteropServices;

namespace PHONIC_USBLib
{
    /// <summary>
    /// The sink that the event provider advises on the control's connection point. Each member calls
    /// the handlers held for its event with the arguments as they came.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DPhonic_usbEvents_SinkHelper : _DPhonic_usbEvents
    {
        /// <summary>
        /// The fields are public because the provider combines delegates into them and reads all of
        /// them by reflection to decide when to unadvise; a public field that never becomes null
        /// would keep the sink advised after every handler is removed.
        /// </summary>
        public _DPhonic_usbEvents_PlugOutEventHandler m_PlugOutDelegate;
        public _DPhonic_usbEvents_PLugInEventHandler m_PLugInDelegate;
        public _DPhonic_usbEvents_HookOffEventHandler m_HookOffDelegate;
        public _DPhonic_usbEvents_HangUpEventHandler m_HangUpDelegate;
        public _DPhonic_usbEvents_HangIngEventHandler m_HangIngDelegate;
        public _DPhonic_usbEvents_RingEventHandler m_RingDelegate;
        public _DPhonic_usbEvents_CallIdEventHandler m_CallIdDelegate;
        public _DPhonic_usbEvents_DtmfKeyEventHandler m_DtmfKeyDelegate;
        public _DPhonic_usbEvents_RingCancelEventHandler m_RingCancelDelegate;
        public _DPhonic_usbEvents_PlayEndEventHandler m_PlayEndDelegate;
        public _DPhonic_usbEvents_PlayErrorEventHandler m_PlayErrorDelegate;
        public _DPhonic_usbEvents_DeviceErrorEventHandler m_DeviceErrorDelegate;
        public _DPhonic_usbEvents_DeviceAlarmEventHandler m_DeviceAlarmDelegate;
        public _DPhonic_usbEvents_LineIdleEventHandler m_LineIdleDelegate;
        public _DPhonic_usbEvents_LineVoltageEventHandler m_LineVoltageDelegate;
        public _DPhonic_usbEvents_StreamVoiceEventHandler m_StreamVoiceDelegate;
        public _DPhonic_usbEvents_ReverseHookoffEventHandler m_ReverseHookoffDelegate;
        public _DPhonic_usbEvents_RingStopEventHandler m_RingStopDelegate;

        /// <summary>
        /// ?. reads the field once, so a handler removed on another thread between the check and
        /// the call cannot cause a NullReferenceException; the list read is the one invoked.
        /// </summary>
        public void PlugOut(int uboxHandle) => m_PlugOutDelegate?.Invoke(uboxHandle);
        public void PLugIn(int uboxHandle) => m_PLugInDelegate?.Invoke(uboxHandle);
        public void HookOff(int uboxHandle) => m_HookOffDelegate?.Invoke(uboxHandle);
        public void HangUp(int uboxHandle) => m_HangUpDelegate?.Invoke(uboxHandle);
        public void HangIng(int uboxHandle) => m_HangIngDelegate?.Invoke(uboxHandle);
        public void Ring(int uboxHandle) => m_RingDelegate?.Invoke(uboxHandle);
        /// <summary>
        /// The caller strings reach the handler exactly as the control sent them, with no parsing
        /// or null checks.
        /// </summary>
        public void CallId(int uboxHandle, string callerNumber, string callerTime, string callerName) => m_CallIdDelegate?.Invoke(uboxHandle, callerNumber, callerTime, callerName);
        public void DtmfKey(int uboxHandle, int dtmfCode) => m_DtmfKeyDelegate?.Invoke(uboxHandle, dtmfCode);
        public void RingCancel(int uboxHandle) => m_RingCancelDelegate?.Invoke(uboxHandle);
        public void PlayEnd(int uboxHandle) => m_PlayEndDelegate?.Invoke(uboxHandle);
        public void PlayError(int uboxHandle) => m_PlayErrorDelegate?.Invoke(uboxHandle);
        public void DeviceError(int uboxHandle) => m_DeviceErrorDelegate?.Invoke(uboxHandle);
        public void DeviceAlarm(int uboxHandle, int param) => m_DeviceAlarmDelegate?.Invoke(uboxHandle, param);
        public void LineIdle(int uboxHandle) => m_LineIdleDelegate?.Invoke(uboxHandle);
        public void LineVoltage(int uboxHandle, int voltage) => m_LineVoltageDelegate?.Invoke(uboxHandle, voltage);
        /// <summary>
        /// pVoice is the first of size shorts in the caller's buffer; passing it on by ref lets a
        /// handler read all size samples, for example through MemoryMarshal.CreateReadOnlySpan,
        /// without copying them.
        /// </summary>
        public void StreamVoice(int uboxHandle, ref short pVoice, short size) => m_StreamVoiceDelegate?.Invoke(uboxHandle, ref pVoice, size);
        public void ReverseHookoff(int uboxHandle) => m_ReverseHookoffDelegate?.Invoke(uboxHandle);
        public void RingStop(int uboxHandle) => m_RingStopDelegate?.Invoke(uboxHandle);
    }
}
