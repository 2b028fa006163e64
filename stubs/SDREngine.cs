// STAND-IN for SeeDeR's native SDR engine (SDRMasterDevice, AX25Decoder, Globals) and for the
// RTL-SDR dongle (SDRIOSource). It keeps the native layout (one block of unmanaged memory,
// SDRIOSource at byte offset 232, AX25Decoder at byte offset 8304) and records what the form
// sets. In place of the dongle it reads an IQ file (unsigned 8-bit I/Q pairs, as rtl_sdr writes
// them) paced at the sample rate until the file ends, keeps the last N MB read in the history
// buffer, and while m_streamToDisk is set writes every block read to SeeDeR_stream.iq in the
// working directory. It demodulates nothing, plays no sound and hands the displays nothing.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

[StructLayout(LayoutKind.Sequential)]
public struct SDRIOSource
{
    public uint m_centerFrequency;
    public uint m_sampleRate;
    public bool m_useAGC;
    public float m_gain;
}

[StructLayout(LayoutKind.Sequential)]
public struct AX25Decoder
{
    public int m_bitRate;
    public int m_bitRateChanged;
    public int m_modulation;            // 0 = 2FSK, 1 = BPSK
    public int m_trainingBits;
}

[StructLayout(LayoutKind.Explicit, Size = 8448)]
public struct SDRMasterDevice
{
    [FieldOffset(0)] public int m_centerFrequency;
    [FieldOffset(4)] public int m_sampleRate;
    [FieldOffset(8)] public float m_volume;
    [FieldOffset(12)] public int m_visualizationQuality;
    [FieldOffset(16)] public bool m_streamToDisk;
    [FieldOffset(20)] public uint m_tuningFrequency;
    [FieldOffset(24)] public int m_decodeMode;          // 0 None, 1 WFM, 2 NFM, 3 AX.25, 4 Paging
    [FieldOffset(28)] public uint m_historyBufferSize;  // MB
    [FieldOffset(232)] public SDRIOSource m_ioSource;
    [FieldOffset(8304)] public AX25Decoder m_ax25Decoder;
}

public static unsafe class Globals
{
    public static SDRMasterDevice* g_sdr;

    private static string s_iqFilename;
    private static Thread s_reader;
    private static volatile bool s_stop;
    private static readonly object s_historyLock = new object();
    private static byte[] s_history = new byte[0];
    private static long s_historyCount;                // bytes ever written into the history

    public static SDRMasterDevice* SDRMasterDevice_create(string iqFilename)
    {
        SDRMasterDevice* sdr = (SDRMasterDevice*)Marshal.AllocHGlobal(sizeof(SDRMasterDevice));
        *sdr = new SDRMasterDevice();
        s_iqFilename = iqFilename;
        s_history = new byte[0];
        s_historyCount = 0;
        return sdr;
    }

    public static void SDRMasterDevice_start(SDRMasterDevice* sdr)
    {
        if (s_iqFilename == null)
            return;
        s_stop = false;
        s_reader = new Thread(() => ReadIQFile(sdr, s_iqFilename));
        s_reader.IsBackground = true;
        s_reader.Start();
    }

    public static void SDRMasterDevice_stop(SDRMasterDevice* sdr)
    {
        s_stop = true;
        if (s_reader != null)
            s_reader.Join();
        s_reader = null;
    }

    public static void SDRMasterDevice_setTuningFrequency(SDRMasterDevice* sdr, uint freq) { sdr->m_tuningFrequency = freq; }
    public static void SDRMasterDevice_setModeNone(SDRMasterDevice* sdr) { sdr->m_decodeMode = 0; }
    public static void SDRMasterDevice_setModeWFM(SDRMasterDevice* sdr) { sdr->m_decodeMode = 1; }
    public static void SDRMasterDevice_setModeNFM(SDRMasterDevice* sdr) { sdr->m_decodeMode = 2; }
    public static void SDRMasterDevice_setModeAX25(SDRMasterDevice* sdr) { sdr->m_decodeMode = 3; }
    public static void SDRMasterDevice_setModePaging(SDRMasterDevice* sdr) { sdr->m_decodeMode = 4; }

    // resizes the history buffer, keeping the newest bytes that still fit
    public static void SDRMasterDevice_setHistoryBufferSize(SDRMasterDevice* sdr, uint megabytes)
    {
        lock (s_historyLock)
        {
            byte[] kept = HistoryBytes();
            sdr->m_historyBufferSize = megabytes;
            s_history = new byte[megabytes << 20];
            s_historyCount = 0;
            int n = Math.Min(kept.Length, s_history.Length);
            AddToHistory(kept, kept.Length - n, n);
        }
    }

    // writes the history buffer, oldest byte first
    public static void SDRMasterDevice_saveHistory(SDRMasterDevice* sdr, string filename)
    {
        lock (s_historyLock)
            File.WriteAllBytes(filename, HistoryBytes());
    }

    public static void SDRIOSource_setCenterFrequency(SDRIOSource* source, uint freq) { source->m_centerFrequency = freq; }
    public static void SDRIOSource_setSampleRate(SDRIOSource* source, uint rate) { source->m_sampleRate = rate; }
    public static void SDRIOSource_setUseAGC(SDRIOSource* source, bool useAGC) { source->m_useAGC = useAGC; }
    public static void SDRIOSource_setGain(SDRIOSource* source, float gain) { source->m_gain = gain; }

    private static void ReadIQFile(SDRMasterDevice* sdr, string filename)
    {
        FileStream stream = null;
        using (FileStream iq = File.OpenRead(filename))
        {
            Stopwatch clock = Stopwatch.StartNew();
            double seconds = 0;                         // time the data read so far takes at its sample rate
            byte[] block = new byte[65536];
            int n;
            while (!s_stop && (n = iq.Read(block, 0, block.Length)) > 0)
            {
                lock (s_historyLock)
                    AddToHistory(block, 0, n);
                if (sdr->m_streamToDisk && stream == null)
                    stream = new FileStream("SeeDeR_stream.iq", FileMode.Create);
                else if (!sdr->m_streamToDisk && stream != null)
                {
                    stream.Dispose();
                    stream = null;
                }
                if (stream != null)
                    stream.Write(block, 0, n);
                seconds += n / 2.0 / Math.Max(1, sdr->m_ioSource.m_sampleRate);
                int wait = (int)(seconds * 1000 - clock.ElapsedMilliseconds);
                if (wait > 0)
                    Thread.Sleep(wait);
            }
        }
        if (stream != null)
            stream.Dispose();
    }

    private static void AddToHistory(byte[] data, int offset, int count)
    {
        if (s_history.Length == 0)
            return;
        int pos = (int)(s_historyCount % s_history.Length);
        int first = Math.Min(count, s_history.Length - pos);
        Buffer.BlockCopy(data, offset, s_history, pos, first);
        Buffer.BlockCopy(data, offset + first, s_history, 0, count - first);
        s_historyCount += count;
    }

    private static byte[] HistoryBytes()
    {
        int count = (int)Math.Min(s_historyCount, s_history.Length);
        byte[] bytes = new byte[count];
        if (count == 0)
            return bytes;
        int start = (int)((s_historyCount - count) % s_history.Length);
        int first = Math.Min(count, s_history.Length - start);
        Buffer.BlockCopy(s_history, start, bytes, 0, first);
        Buffer.BlockCopy(s_history, 0, bytes, first, count - first);
        return bytes;
    }
}
