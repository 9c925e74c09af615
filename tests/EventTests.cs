/*
 * Drives Phonic_usbStandIn through an event provider created as the runtime would create it, and
 * records in order what each handler hears. One test checks the arguments and order of events from
 * an incoming call, voltage reading, hook-off, DTMF, playback and streaming. The other checks that
 * removed handlers, and handlers on a disposed provider, are not called. xUnit makes a new
 * instance for each test, so each test starts with a fresh control and an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace PHONIC_USBLib.Tests
{
    public class EventTests
    {
        private readonly Phonic_usbStandIn control = new Phonic_usbStandIn();
        private readonly List<string> heard = new List<string>();

        /// <summary>
        /// The provider as the runtime creates it: the type the ComEventInterface attribute names, over the control.
        /// </summary>
        private _DPhonic_usbEvents_Event Events() =>
            (_DPhonic_usbEvents_Event)Activator.CreateInstance(
                typeof(_DPhonic_usbEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, control);

        [Fact]
        public void HandlersGetTheirEventsArguments()
        {
            var events = Events();
            events.CallId += (handle, number, time, name) => heard.Add($"CallId {handle} {number} {time} {name}");
            events.HookOff += handle => heard.Add($"HookOff {handle}");
            events.DtmfKey += (handle, code) => heard.Add($"DtmfKey {handle} {code}");
            events.LineVoltage += (handle, voltage) => heard.Add($"LineVoltage {handle} {voltage}");
            events.PlayEnd += handle => heard.Add($"PlayEnd {handle}");
            events.StreamVoice += (int handle, ref short voice, short size) =>
                heard.Add($"StreamVoice {handle} {string.Join(",", MemoryMarshal.CreateReadOnlySpan(ref voice, size).ToArray())}");
            string file = Path.GetTempFileName();
            // On a little-endian machine these six bytes become the shorts 1, 2 and -1, which
            // RecordStream later passes to StreamVoice.
            File.WriteAllBytes(file, new byte[] { 1, 0, 2, 0, 255, 255 });

            int h = control.OpenDevice(1);
            control.Raise(sink => sink.CallId(h, "5551234", "12131450", "Caller"));
            // Voltage reading starts while on hook, so it reports 48 first; hook-off then fires
            // HookOff followed by LineVoltage 8.
            control.StartReadLineVoltage(h);
            control.SoftHookoff(h);
            // DtmfKey gets each digit's char code: '1' is 49 and '#' is 35.
            control.SendDtmf(h, "1#");
            control.PlayFile(h, file);
            control.RecordStream(h, 0);

            Assert.Equal(new[]
            {
                $"CallId {h} 5551234 12131450 Caller", $"LineVoltage {h} 48", $"HookOff {h}", $"LineVoltage {h} 8",
                $"DtmfKey {h} 49", $"DtmfKey {h} 35", $"PlayEnd {h}", $"StreamVoice {h} 1,2,-1",
            }, heard);
            File.Delete(file);
        }

        [Fact]
        public void RemovedHandlersAndADisposedProviderAreNotCalled()
        {
            var events = Events();
            _DPhonic_usbEvents_RingEventHandler first = handle => heard.Add("first"), second = handle => heard.Add("second");
            events.Ring += first;
            events.Ring += second;
            // second is still held in the sink's Ring field, so the sink stays advised and only
            // second runs.
            events.Ring -= first;
            control.Raise(sink => sink.Ring(1));
            Assert.Equal(new[] { "second" }, heard);

            // This remove empties the sink, so it is unadvised; adding RingStop advises a fresh
            // sink, and Dispose then unadvises that sink, so neither event below is heard.
            events.Ring -= second;
            events.RingStop += handle => heard.Add("RingStop");
            ((IDisposable)events).Dispose();
            control.Raise(sink => sink.Ring(1));
            control.Raise(sink => sink.RingStop(1));
            Assert.Equal(new[] { "second" }, heard);
        }
    }
}
