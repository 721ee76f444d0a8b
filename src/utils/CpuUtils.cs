using System.Diagnostics;

namespace GreenCalculator.utils
{
    /// <summary>
    /// CPU 型號與整體使用率
    /// </summary>
    public static class CpuUtils
    {
        private static PerformanceCounter cpuCounter;

        /// <summary>
        /// CPU 型號 (Win32_Processor.Name)
        /// </summary>
        public static string GetCpuModel()
        {
            return HardwareUtils.QueryFirst("Win32_Processor", "Name")?.ToString().Trim() ?? "";
        }

        /// <summary>
        /// 整體 CPU 使用率(%)。The counter measures since its previous reading, so it is kept
        /// between calls and its very first reading is 0.
        /// </summary>
        public static float GetCpuUsage()
        {
            if (cpuCounter == null)
                cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
            return cpuCounter.NextValue();
        }
    }
}
