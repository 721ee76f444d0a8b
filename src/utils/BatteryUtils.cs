using System;

namespace GreenCalculator.utils
{
    /// <summary>
    /// 電池狀態（WMI：Win32_Battery、root\WMI BatteryStatus）
    /// </summary>
    public static class BatteryUtils
    {
        /// <summary>
        /// 裝置狀態文字。Win32_Battery.BatteryStatus 1 is discharging, 4 and 5 are low and critical
        /// while discharging; the other values mean the machine is on AC power.
        /// </summary>
        public static string CheckChargingStatus()
        {
            object status = HardwareUtils.QueryFirst("Win32_Battery", "BatteryStatus");
            if (status == null)
                return "無電池";
            int value = Convert.ToInt32(status);
            return value == 1 || value == 4 || value == 5 ? "使用電池中" : "充電中";
        }

        /// <summary>
        /// 電池剩餘電量(Wh)，無電池時為 null。RemainingCapacity is given in mWh.
        /// </summary>
        public static double? GetRemainingCapacity()
        {
            object capacity = HardwareUtils.QueryFirst("BatteryStatus", "RemainingCapacity", @"root\WMI");
            return capacity == null ? (double?)null : Convert.ToDouble(capacity) / 1000;
        }
    }
}
