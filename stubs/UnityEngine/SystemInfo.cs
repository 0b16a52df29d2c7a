// Stand-in for UnityEngine.SystemInfo, DeviceType, Profiler and CrashReport: plain values of this
// machine (no graphics device here); a crash report exists only when the host sets one.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public sealed class SystemInfo
    {
        public static string deviceModel { get { return RuntimeInformation.OSArchitecture + " " + RuntimeInformation.FrameworkDescription; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }

        // Stable per machine: a hash of its name.
        public static string deviceUniqueIdentifier
        {
            get { return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); }
        }

        public static string graphicsDeviceName { get { return "none"; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int graphicsPixelFillrate { get { return -1; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static int maxTextureSize { get { return 0; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
    }

    public enum DeviceType { Desktop }

    public sealed class Profiler
    {
        public static bool enabled { get { return false; } }
    }

    public sealed class CrashReport
    {
        public readonly string text;
        public readonly DateTime time;

        public CrashReport(DateTime time, string text)
        {
            this.time = time;
            this.text = text;
        }

        // Set by the host to stand for a crash of an earlier run.
        public static CrashReport lastReport { get; set; }

        public void Remove()
        {
            if (lastReport == this)
            {
                lastReport = null;
            }
        }
    }
}
