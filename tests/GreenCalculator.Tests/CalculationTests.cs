/*
 * Checks the carbon formulas against worked numbers, and checks that the footprint-file lookups
 * find listed entries and give null for a model or CPU the files don't list.
 */
using GreenCalculator.utils;
using Xunit;

namespace GreenCalculator.Tests
{
    public class CalculationTests
    {
        [Fact]
        public void O_IsEnergyOfTheCpuShareTimesIntensity()
        {
            // 15 W at 50% for 3600 s is 0.0075 kWh.
            var (o, step) = CarbonCalculatorUtils.O(0.474, 15, 50, 3600);

            // 0.0075 kWh × 0.474 is 0.003555 kgCO2, compared to 15 decimals.
            Assert.Equal(0.0075 * 0.474, o, 15);
            Assert.StartsWith("E = 15W × 50.00% × 3600秒 / 3600 / 1000 = 0.007500000000 kWh", step);
            Assert.EndsWith($"= {o:F12} kgCO2", step);
        }

        [Fact]
        public void M_IsOneHourOfTheEmbeddedCarbonTimesTheCpuShare()
        {
            // 350.4 kgCO2 over 35040 hours is 0.01 an hour, and 50% of that is 0.005.
            Assert.Equal(0.005, CarbonCalculatorUtils.M(350.4, 35040, 50), 15);
        }

        [Fact]
        public void FootprintFiles_FindListedModelsOnly()
        {
            // Padding and lower case still find the model; its row gives the footprint, the
            // use-phase share and the lifetime in years.
            Assert.Equal(new[] { 331, 0.27, 4 }, FileUtils.GetFootprintInfo(" hp elitebook 840 g5 "));
            Assert.Null(FileUtils.GetFootprintInfo("Unlisted Tower"));
            Assert.Equal(65, FileUtils.GetCpuTdp("AMD Ryzen 5 3600 6-Core Processor"));
            Assert.Null(FileUtils.GetCpuTdp("Intel(R) Core(TM) i7-8650U CPU @ 1.90GHz"));
        }
    }
}
