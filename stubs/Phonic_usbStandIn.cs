// A plain stand-in for the native ActiveX control and its USB telephone device, which these machines
// don't have. It answers the control's calls and fires its events on a loopback line: what is played
// is what the line carries, and what the line carries is what is recorded or streamed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PHONIC_USBLib
{
    public class Phonic_usbStandIn : _DPhonic_usb, IConnectionPointContainer, IConnectionPoint
    {
        private readonly Dictionary<int, _DPhonic_usbEvents> sinks = new Dictionary<int, _DPhonic_usbEvents>();
        private readonly short[] eeprom = new short[256];
        private short[] line = new short[0];
        private int handle, lastCookie, agc;
        private short workMode, lineState, hangThreshold, hookOffThreshold, micVolume, speakerVolume;
        private bool readingVoltage;

        /// <summary>
        /// Calls each advised sink, as the device does for what the line does by itself.
        /// </summary>
        public void Raise(Action<_DPhonic_usbEvents> fire)
        {
            foreach (var sink in new List<_DPhonic_usbEvents>(sinks.Values))
                fire(sink);
        }

        private bool IsOpen(int uboxHandle) => uboxHandle != 0 && uboxHandle == handle;

        private short Do(int uboxHandle, Action action)
        {
            if (!IsOpen(uboxHandle))
                return -1;
            action();
            return 0;
        }

        private short Get(int uboxHandle, short value) => IsOpen(uboxHandle) ? value : (short)-1;

        private void SetLineState(int uboxHandle, short state)
        {
            lineState = state;
            if (state == 1)
                Raise(sink => sink.HookOff(uboxHandle));
            else
                Raise(sink => sink.HangUp(uboxHandle));
            if (readingVoltage)
                Raise(sink => sink.LineVoltage(uboxHandle, Voltage));
        }

        private int Voltage => lineState == 1 ? 8 : 48;

        public int OpenDevice(short workmode)
        {
            workMode = workmode;
            return handle = 1;
        }

        public void CloseDevice() => handle = 0;
        public short GetWorkMode() => workMode;
        public short CheckVoiceCoder(short voicecoder) => 0;
        public float GetDeviceVersionNum(int uboxHandle) => IsOpen(uboxHandle) ? 1.0f : -1;
        public short GetLineState(int uboxHandle) => Get(uboxHandle, lineState);
        public short SoftHookoff(int uboxHandle) => Do(uboxHandle, () => SetLineState(uboxHandle, 1));
        public short SoftHookon(int uboxHandle) => Do(uboxHandle, () => SetLineState(uboxHandle, 0));

        public short SendDtmf(int uboxHandle, string dtmfNum) => Do(uboxHandle, () =>
        {
            foreach (char digit in dtmfNum)
                Raise(sink => sink.DtmfKey(uboxHandle, digit));
        });

        public short PlayFile(int uboxHandle, string filename)
        {
            if (!IsOpen(uboxHandle))
                return -1;
            try
            {
                line = MemoryMarshal.Cast<byte, short>(File.ReadAllBytes(filename)).ToArray();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Raise(sink => sink.PlayError(uboxHandle));
                return -1;
            }
            Raise(sink => sink.PlayEnd(uboxHandle));
            return 0;
        }

        public short PlayPause(int uboxHandle) => Do(uboxHandle, () => { });
        public short StopPlay(int uboxHandle) => Do(uboxHandle, () => { });

        public short RecordFile(int uboxHandle, string filename, short coder)
        {
            try
            {
                return Do(uboxHandle, () => File.WriteAllBytes(filename, MemoryMarshal.AsBytes<short>(line).ToArray()));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return -1;
            }
        }

        public short RecordStream(int uboxHandle, short coder) => Do(uboxHandle, () =>
        {
            for (int start = 0; start < line.Length; start += short.MaxValue)
                Raise(sink => sink.StreamVoice(uboxHandle, ref line[start], (short)Math.Min(short.MaxValue, line.Length - start)));
        });

        public short StopRecord(int uboxHandle) => Do(uboxHandle, () => { });
        public short SetHangThreshold(int uboxHandle, short threshold) => Do(uboxHandle, () => hangThreshold = threshold);
        public short GetHangThreshold(int uboxHandle, short threshold) => Get(uboxHandle, hangThreshold);
        public short SetHookOffThreshold(int uboxHandle, short threshold) => Do(uboxHandle, () => hookOffThreshold = threshold);
        public short GetHookOffThreshold(int uboxHandle) => Get(uboxHandle, hookOffThreshold);
        public short SetMicVolume(int uboxHandle, short volume) => Do(uboxHandle, () => micVolume = volume);
        public short SetSpeakerVolume(int uboxHandle, short volume) => Do(uboxHandle, () => speakerVolume = volume);
        public short CloseAgc(int uboxHandle, int bclose) => Do(uboxHandle, () => agc = bclose);

        public short StartReadLineVoltage(int uboxHandle) => Do(uboxHandle, () =>
        {
            readingVoltage = true;
            Raise(sink => sink.LineVoltage(uboxHandle, Voltage));
        });

        public short StopReadLineVoltage(int uboxHandle) => Do(uboxHandle, () => readingVoltage = false);

        private bool Fits(int uboxHandle, short addr, short len) => IsOpen(uboxHandle) && addr >= 0 && len >= 0 && addr + len <= eeprom.Length;

        public short WriteEeprom(int uboxHandle, short addr, ref short Indata, short len)
        {
            if (!Fits(uboxHandle, addr, len))
                return -1;
            MemoryMarshal.CreateReadOnlySpan(ref Indata, len).CopyTo(eeprom.AsSpan(addr));
            return 0;
        }

        public short ReadEeprom(int uboxHandle, short addr, ref short pOutdate, short len)
        {
            if (!Fits(uboxHandle, addr, len))
                return -1;
            eeprom.AsSpan(addr, len).CopyTo(MemoryMarshal.CreateSpan(ref pOutdate, len));
            return 0;
        }

        public short ReadEepromEx(int uboxHandle, short addr, ref short pOutdate, short len) => ReadEeprom(uboxHandle, addr, ref pOutdate, len);

        public void AboutBox() => Console.WriteLine("Phonic_usbStandIn: a plain stand-in for the native control and its USB telephone device");

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = riid == typeof(_DPhonic_usbEvents).GUID ? this : throw new COMException("No connection point for this interface", unchecked((int)0x80040200));
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            // The sink is cast straight to _DPhonic_usbEvents, so a managed caller passing a sink
            // without that interface gets InvalidCastException; under the IConnectionPoint
            // contract, Advise instead fails with an error HRESULT.
            sinks[pdwCookie = ++lastCookie] = (_DPhonic_usbEvents)pUnkSink;
        }

        /// <summary>
        /// A cookie that was never given or was already removed is ignored here, while under the
        /// IConnectionPoint contract Unadvise reports that no such connection exists.
        /// </summary>
        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

        /// <summary>
        /// Under the COM connection-point contract these four return an enumerator, the interface's
        /// IID or the container; in this stub each throws NotSupportedException, so only
        /// FindConnectionPoint, Advise and Unadvise work.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }
}
