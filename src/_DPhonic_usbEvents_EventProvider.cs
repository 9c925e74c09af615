/*
 * Implements each managed event by storing the handler in one field of a shared
 * _DPhonic_usbEvents_SinkHelper, which is advised on the control's connection point. Each add goes
 * through Add, which on first use finds the connection point for _DPhonic_usbEvents, advises a new
 * sink and keeps the cookie. Each remove goes through Remove, which disposes the provider once no
 * handler field holds a delegate. Dispose unadvises with that cookie and drops the sink, so a
 * later add starts over with a fresh advise. All three lock on the provider, so concurrent
 * subscriptions share one sink.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PHONIC_USBLib
{
    /// <summary>
    /// Created by the runtime with the control when a caller first subscribes to one of its events.
    /// One sink helper, advised on the control's connection point while any handler is held, calls
    /// the handlers.
    /// </summary>
    internal sealed class _DPhonic_usbEvents_EventProvider : _DPhonic_usbEvents_Event, IDisposable
    {
        /// <summary>
        /// The constructor casts the control, so a control that is not an IConnectionPointContainer
        /// fails at creation with InvalidCastException rather than at the first subscription.
        /// </summary>
        private readonly IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// A non-null m_SinkHelper means the sink is advised on m_ConnectionPoint under m_Cookie;
        /// Add sets the three together and Dispose clears the connection point and the sink.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private _DPhonic_usbEvents_SinkHelper m_SinkHelper;
        private int m_Cookie;

        public _DPhonic_usbEvents_EventProvider(object control)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)control;
        }

        /// <summary>
        /// change applies one += to a sink field; it runs under the lock after the sink exists, so
        /// the first subscription is advised before its handler is stored.
        /// </summary>
        private void Add(Action<_DPhonic_usbEvents_SinkHelper> change)
        {
            lock (this)
            {
                if (m_SinkHelper == null)
                {
                    Guid iid = typeof(_DPhonic_usbEvents).GUID;
                    m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
                    var sinkHelper = new _DPhonic_usbEvents_SinkHelper();
                    // m_SinkHelper is assigned only after Advise returns, so if
                    // FindConnectionPoint or Advise throws, it stays null and the next add tries
                    // again.
                    m_ConnectionPoint.Advise(sinkHelper, out m_Cookie);
                    m_SinkHelper = sinkHelper;
                }
                change(m_SinkHelper);
            }
        }

        private void Remove(Action<_DPhonic_usbEvents_SinkHelper> change)
        {
            lock (this)
            {
                // With no advised sink, for example after Dispose or before any add, a remove does
                // nothing.
                if (m_SinkHelper == null)
                    return;
                change(m_SinkHelper);
                // Checks every public field of the sink by reflection; when all are null, for
                // example after the only Ring handler is removed, the sink is unadvised. This
                // works because each public field of the sink is a handler delegate.
                if (typeof(_DPhonic_usbEvents_SinkHelper).GetFields().All(field => field.GetValue(m_SinkHelper) == null))
                    Dispose();
            }
        }

        /// <summary>
        /// Can be called directly, as EventTests does, or from Remove; a second call finds
        /// m_SinkHelper null and returns. A later add advises a new, empty sink, so handlers held
        /// before Dispose are not brought back.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_SinkHelper == null)
                    return;
                m_ConnectionPoint.Unadvise(m_Cookie);
                if (Marshal.IsComObject(m_ConnectionPoint))
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_SinkHelper = null;
            }
        }

        /// <summary>
        /// Each event's accessors only pick the matching sink field, and all locking, advising and
        /// unadvising happens in Add and Remove. Adding the same handler twice stores it twice, and
        /// each remove takes off one copy.
        /// </summary>
        public event _DPhonic_usbEvents_PlugOutEventHandler PlugOut
        {
            add { Add(sink => sink.m_PlugOutDelegate += value); }
            remove { Remove(sink => sink.m_PlugOutDelegate -= value); }
        }

        public event _DPhonic_usbEvents_PLugInEventHandler PLugIn
        {
            add { Add(sink => sink.m_PLugInDelegate += value); }
            remove { Remove(sink => sink.m_PLugInDelegate -= value); }
        }

        public event _DPhonic_usbEvents_HookOffEventHandler HookOff
        {
            add { Add(sink => sink.m_HookOffDelegate += value); }
            remove { Remove(sink => sink.m_HookOffDelegate -= value); }
        }

        public event _DPhonic_usbEvents_HangUpEventHandler HangUp
        {
            add { Add(sink => sink.m_HangUpDelegate += value); }
            remove { Remove(sink => sink.m_HangUpDelegate -= value); }
        }

        public event _DPhonic_usbEvents_HangIngEventHandler HangIng
        {
            add { Add(sink => sink.m_HangIngDelegate += value); }
            remove { Remove(sink => sink.m_HangIngDelegate -= value); }
        }

        public event _DPhonic_usbEvents_RingEventHandler Ring
        {
            add { Add(sink => sink.m_RingDelegate += value); }
            remove { Remove(sink => sink.m_RingDelegate -= value); }
        }

        public event _DPhonic_usbEvents_CallIdEventHandler CallId
        {
            add { Add(sink => sink.m_CallIdDelegate += value); }
            remove { Remove(sink => sink.m_CallIdDelegate -= value); }
        }

        public event _DPhonic_usbEvents_DtmfKeyEventHandler DtmfKey
        {
            add { Add(sink => sink.m_DtmfKeyDelegate += value); }
            remove { Remove(sink => sink.m_DtmfKeyDelegate -= value); }
        }

        public event _DPhonic_usbEvents_RingCancelEventHandler RingCancel
        {
            add { Add(sink => sink.m_RingCancelDelegate += value); }
            remove { Remove(sink => sink.m_RingCancelDelegate -= value); }
        }

        public event _DPhonic_usbEvents_PlayEndEventHandler PlayEnd
        {
            add { Add(sink => sink.m_PlayEndDelegate += value); }
            remove { Remove(sink => sink.m_PlayEndDelegate -= value); }
        }

        public event _DPhonic_usbEvents_PlayErrorEventHandler PlayError
        {
            add { Add(sink => sink.m_PlayErrorDelegate += value); }
            remove { Remove(sink => sink.m_PlayErrorDelegate -= value); }
        }

        public event _DPhonic_usbEvents_DeviceErrorEventHandler DeviceError
        {
            add { Add(sink => sink.m_DeviceErrorDelegate += value); }
            remove { Remove(sink => sink.m_DeviceErrorDelegate -= value); }
        }

        public event _DPhonic_usbEvents_DeviceAlarmEventHandler DeviceAlarm
        {
            add { Add(sink => sink.m_DeviceAlarmDelegate += value); }
            remove { Remove(sink => sink.m_DeviceAlarmDelegate -= value); }
        }

        public event _DPhonic_usbEvents_LineIdleEventHandler LineIdle
        {
            add { Add(sink => sink.m_LineIdleDelegate += value); }
            remove { Remove(sink => sink.m_LineIdleDelegate -= value); }
        }

        public event _DPhonic_usbEvents_LineVoltageEventHandler LineVoltage
        {
            add { Add(sink => sink.m_LineVoltageDelegate += value); }
            remove { Remove(sink => sink.m_LineVoltageDelegate -= value); }
        }

        public event _DPhonic_usbEvents_StreamVoiceEventHandler StreamVoice
        {
            add { Add(sink => sink.m_StreamVoiceDelegate += value); }
            remove { Remove(sink => sink.m_StreamVoiceDelegate -= value); }
        }

        public event _DPhonic_usbEvents_ReverseHookoffEventHandler ReverseHookoff
        {
            add { Add(sink => sink.m_ReverseHookoffDelegate += value); }
            remove { Remove(sink => sink.m_ReverseHookoffDelegate -= value); }
        }

        public event _DPhonic_usbEvents_RingStopEventHandler RingStop
        {
            add { Add(sink => sink.m_RingStopDelegate += value); }
            remove { Remove(sink => sink.m_RingStopDelegate -= value); }
        }
    }
}
