using System;
using System.Management;

namespace GreenCalculator.utils
{
    /// <summary>
    /// 電腦硬體資訊（WMI）
    /// </summary>
    public static class HardwareUtils
    {
        /// <summary>
        /// 電腦型號 (Win32_ComputerSystem.Model)，也是本機碳足跡資料的查詢鍵；查無時為 null
        /// </summary>
        public static string GetComputerInfo()
        {
            return QueryFirst("Win32_ComputerSystem", "Model")?.ToString().Trim();
        }

        /// <summary>
        /// 主機板序號 (Win32_BaseBoard.SerialNumber)，作為回傳報告的裝置識別碼
        /// </summary>
        public static string GetMotherboardSerialNumber()
        {
            return QueryFirst("Win32_BaseBoard", "SerialNumber")?.ToString().Trim();
        }

        /// <summary>
        /// PCSystemType 2 is "Mobile", the type that laptops and notebooks report.
        /// </summary>
        public static bool IsLaptop()
        {
            return Convert.ToInt32(QueryFirst("Win32_ComputerSystem", "PCSystemType") ?? 0) == 2;
        }

        /// <summary>
        /// The property of the class's first instance, or null when the class has no instance.
        /// </summary>
        internal static object QueryFirst(string wmiClass, string property, string scope = @"root\CIMV2")
        {
            using (var searcher = new ManagementObjectSearcher(scope, $"SELECT {property} FROM {wmiClass}"))
            {
                foreach (ManagementObject obj in searcher.Get())
                    return obj[property];
            }
            return null;
        }
    }
}
