using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GreenCalculator.utils
{
    /// <summary>
    /// 讀取隨程式附上的資料檔（執行檔旁的 data 資料夾，CSV，第一行為欄位名稱）
    /// </summary>
    public static class FileUtils
    {
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// 電腦型號的碳足跡：{總碳足跡 kgCO2e, 使用階段占比, 使用年限(年)}，查無時為 null
        /// </summary>
        public static double[] GetFootprintInfo(string computerModel)
        {
            return FindRow("footprint.csv", computerModel)?.Skip(1).Select(ParseNumber).ToArray();
        }

        /// <summary>
        /// CPU 型號的 TDP (W)，查無時為 null
        /// </summary>
        public static double? GetCpuTdp(string cpuModel)
        {
            string[] row = FindRow("cpu_tdp.csv", cpuModel);
            return row == null ? (double?)null : ParseNumber(row[1]);
        }

        /// <summary>
        /// The first row whose first column equals the key, ignoring case and surrounding spaces.
        /// </summary>
        private static string[] FindRow(string fileName, string key)
        {
            return File.ReadLines(Path.Combine(DataFolder, fileName)).Skip(1)
                .Select(line => line.Split(',').Select(column => column.Trim()).ToArray())
                .FirstOrDefault(columns => string.Equals(columns[0], key?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private static double ParseNumber(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
