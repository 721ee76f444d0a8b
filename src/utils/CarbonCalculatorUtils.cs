namespace GreenCalculator.utils
{
    /// <summary>
    /// SCI = (E × I) + M 的計算
    /// </summary>
    public static class CarbonCalculatorUtils
    {
        /// <summary>
        /// 軟體碳排放 O = E × I。E (kWh) = TDP (W) × CPU 使用率 (%) / 100 × 秒數 / 3600 / 1000，
        /// I 為 kgCO2/kWh。回傳 O 與列在計算過程中的算式。
        /// </summary>
        public static (double, string) O(double carbonIntensity, double tdp, double cpuUsage, int seconds)
        {
            double energy = tdp * cpuUsage / 100 * seconds / 3600 / 1000;
            double o = energy * carbonIntensity;
            string step = $"E = {tdp}W × {cpuUsage:F2}% × {seconds}秒 / 3600 / 1000 = {energy:F12} kWh, O = E × I = {energy:F12} × {carbonIntensity} = {o:F12} kgCO2";
            return (o, step);
        }

        /// <summary>
        /// 一小時的隱含碳排 M = TE × TS × RS：TE 為總隱含碳排，TS = 1 / 使用總時數，RS = 平均 CPU 使用率 / 100。
        /// </summary>
        public static double M(double totalEmbedded, double lifetimeHours, double averageCpuUsage)
        {
            return totalEmbedded * (1 / lifetimeHours) * (averageCpuUsage / 100);
        }
    }
}
