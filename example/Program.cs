/*
 * Runs the control's methods and events end to end against Phonic_usbStandIn from the command
 * line, taking a file path and a digit string. It builds the event provider the way the runtime
 * would and subscribes a printing handler to ten of the events. It then opens the device, raises
 * an incoming call, and makes the hook, DTMF, play, record, threshold, volume and EEPROM calls,
 * printing each return code. At the end it unsubscribes every handler and closes the device.
 * Events print from inside the calls that raise them, so their lines appear before the line that
 * shows that call's result.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PHONIC_USBLib.Example
{
    /// <summary>
    /// Makes every call of the library on the stand-in: dotnet run --project example -- FILE DIGITS
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly two arguments are needed; any other count prints the usage line and exits
            // with code 2, while a full run returns 0.
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- FILE DIGITS");
                return 2;
            }
            string file = args[0], digits = args[1];

            // On Windows with the control installed a caller writes: _DPhonic_usb control = new Phonic_usb();
            var control = new Phonic_usbStandIn();
            // The runtime creates this provider when a caller subscribes to the control's events.
            var events = (_DPhonic_usbEvents_Event)Activator.CreateInstance(
                typeof(_DPhonic_usbEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, control);

            // Each handler is kept in a local so the same delegate instance can be removed at the
            // end; a second, identical lambda would not compare equal, and removing it would leave
            // the first one subscribed.
            _DPhonic_usbEvents_RingEventHandler ring = handle => Console.WriteLine($"  event Ring({handle})");
            _DPhonic_usbEvents_CallIdEventHandler callId = (handle, number, time, name) => Console.WriteLine($"  event CallId({handle}, {number}, {time}, {name})");
            _DPhonic_usbEvents_RingStopEventHandler ringStop = handle => Console.WriteLine($"  event RingStop({handle})");
            _DPhonic_usbEvents_HookOffEventHandler hookOff = handle => Console.WriteLine($"  event HookOff({handle})");
            _DPhonic_usbEvents_HangUpEventHandler hangUp = handle => Console.WriteLine($"  event HangUp({handle})");
            _DPhonic_usbEvents_DtmfKeyEventHandler dtmfKey = (handle, code) => Console.WriteLine($"  event DtmfKey({handle}, {code} '{(char)code}')");
            _DPhonic_usbEvents_PlayEndEventHandler playEnd = handle => Console.WriteLine($"  event PlayEnd({handle})");
            _DPhonic_usbEvents_PlayErrorEventHandler playError = handle => Console.WriteLine($"  event PlayError({handle})");
            _DPhonic_usbEvents_LineVoltageEventHandler lineVoltage = (handle, voltage) => Console.WriteLine($"  event LineVoltage({handle}, {voltage})");
            // The samples arrive as a ref to the first short of a block of size shorts; the span
            // covers at most 8 of them, so a block of 3 prints all three and a block of 30000
            // prints its first 8.
            _DPhonic_usbEvents_StreamVoiceEventHandler streamVoice = (int handle, ref short voice, short size) =>
                Console.WriteLine($"  event StreamVoice({handle}, {size} samples: {string.Join(" ", MemoryMarshal.CreateReadOnlySpan(ref voice, Math.Min((int)size, 8)).ToArray())})");
            // The first subscription makes the provider advise its sink on the control; every
            // later one only adds to that sink's fields.
            events.Ring += ring;
            events.CallId += callId;
            events.RingStop += ringStop;
            events.HookOff += hookOff;
            events.HangUp += hangUp;
            events.DtmfKey += dtmfKey;
            events.PlayEnd += playEnd;
            events.PlayError += playError;
            events.LineVoltage += lineVoltage;
            events.StreamVoice += streamVoice;

            int handle = control.OpenDevice(1);
            Console.WriteLine($"OpenDevice(1) = {handle}");
            Console.WriteLine($"GetWorkMode() = {control.GetWorkMode()}");
            Console.WriteLine($"GetDeviceVersionNum = {control.GetDeviceVersionNum(handle)}");
            Console.WriteLine($"CheckVoiceCoder(0) = {control.CheckVoiceCoder(0)}");
            Console.WriteLine($"GetLineState = {control.GetLineState(handle)}");

            Console.WriteLine("An incoming call on the line:");
            // Raise plays what the line does by itself, so these three events reach the handlers
            // without any control call.
            control.Raise(sink => sink.Ring(handle));
            control.Raise(sink => sink.CallId(handle, "5551234", "12131450", "Caller"));
            control.Raise(sink => sink.RingStop(handle));

            // The hook change fires HookOff; voltage reading is not on yet, so no LineVoltage
            // follows it here.
            Console.WriteLine($"SoftHookoff = {control.SoftHookoff(handle)}");
            Console.WriteLine($"GetLineState = {control.GetLineState(handle)}");
            // Starting voltage reads fires LineVoltage at once, with 8 because the line is now off
            // hook (48 when on hook).
            Console.WriteLine($"StartReadLineVoltage = {control.StartReadLineVoltage(handle)}");
            Console.WriteLine($"SendDtmf({digits}) = {control.SendDtmf(handle, digits)}");
            // PlayFile loads the file's bytes onto the loopback line and fires PlayEnd; a name
            // that can't be read fires PlayError, returns -1 and leaves the line as it was.
            Console.WriteLine($"PlayFile({file}) = {control.PlayFile(handle, file)}");
            Console.WriteLine($"PlayPause = {control.PlayPause(handle)}");
            Console.WriteLine($"StopPlay = {control.StopPlay(handle)}");
            Console.WriteLine($"PlayFile({file}.missing) = {control.PlayFile(handle, file + ".missing")}");
            // RecordFile writes the line's samples, those of the last PlayFile that succeeded, to
            // FILE.rec; RecordStream then hands the same samples to StreamVoice.
            Console.WriteLine($"RecordFile({file}.rec) = {control.RecordFile(handle, file + ".rec", 0)}");
            Console.WriteLine($"RecordStream = {control.RecordStream(handle, 0)}");
            Console.WriteLine($"StopRecord = {control.StopRecord(handle)}");

            Console.WriteLine($"SetHangThreshold(30) = {control.SetHangThreshold(handle, 30)}");
            Console.WriteLine($"GetHangThreshold = {control.GetHangThreshold(handle, 0)}");
            Console.WriteLine($"SetHookOffThreshold(20) = {control.SetHookOffThreshold(handle, 20)}");
            Console.WriteLine($"GetHookOffThreshold = {control.GetHookOffThreshold(handle)}");
            Console.WriteLine($"SetMicVolume(5) = {control.SetMicVolume(handle, 5)}");
            Console.WriteLine($"SetSpeakerVolume(6) = {control.SetSpeakerVolume(handle, 6)}");
            Console.WriteLine($"CloseAgc(1) = {control.CloseAgc(handle, 1)}");

            short[] written = Array.ConvertAll(digits.ToCharArray(), digit => (short)digit);
            short[] read = new short[written.Length], readEx = new short[written.Length];
            // Only a ref to the first element crosses the call, and len tells the control how many
            // shorts follow it, so len must not exceed the array's length.
            Console.WriteLine($"WriteEeprom(0, {string.Join(" ", written)}) = {control.WriteEeprom(handle, 0, ref written[0], (short)written.Length)}");
            Console.WriteLine($"ReadEeprom = {control.ReadEeprom(handle, 0, ref read[0], (short)read.Length)}: {string.Join(" ", read)}");
            Console.WriteLine($"ReadEepromEx = {control.ReadEepromEx(handle, 0, ref readEx[0], (short)readEx.Length)}: {string.Join(" ", readEx)}");

            Console.WriteLine($"StopReadLineVoltage = {control.StopReadLineVoltage(handle)}");
            Console.WriteLine($"SoftHookon = {control.SoftHookon(handle)}");
            control.AboutBox();

            // Removing the last handler leaves every sink field null, so the provider unadvises
            // its sink and no later event reaches this program.
            events.Ring -= ring;
            events.CallId -= callId;
            events.RingStop -= ringStop;
            events.HookOff -= hookOff;
            events.HangUp -= hangUp;
            events.DtmfKey -= dtmfKey;
            events.PlayEnd -= playEnd;
            events.PlayError -= playError;
            events.LineVoltage -= lineVoltage;
            events.StreamVoice -= streamVoice;
            control.CloseDevice();
            // After CloseDevice the handle no longer matches, so GetLineState returns -1.
            Console.WriteLine($"CloseDevice; GetLineState = {control.GetLineState(handle)}");
            return 0;
        }
    }
}
