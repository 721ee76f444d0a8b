using GreenCalculator.api;
using GreenCalculator.api.data.response;
using System;
using System.Configuration;

namespace GreenCalculator.utils
{
    /// <summary>
    /// 後端 API：每小時碳強度與檢測報告回傳，皆以簽章呼叫
    /// </summary>
    public static class EtcApiUtils
    {
        private static readonly string BaseUrl = ConfigurationManager.AppSettings["EtcApiUrl"];
        private const string CarbonIntensityPath = "/api/carbon-intensity";
        private const string ResultPath = "/api/results";

        /// <summary>
        /// 目前的電力碳強度 (gCO2/kWh)，失敗時為 null
        /// </summary>
        public static CarbonIntensityResponse GetCarbonIntensity()
        {
            try
            {
                return new ApiClient().GetWithSignature<CarbonIntensityResponse>(BaseUrl + CarbonIntensityPath, CarbonIntensityPath);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"### Carbon Intensity API error: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// 回傳檢測報告。The body is sent exactly as given, since the signature covers it; a failure
        /// throws.
        /// </summary>
        public static ResultResponse postResult(string json)
        {
            return new ApiClient().PostWithSignature<ResultResponse>(BaseUrl + ResultPath, ResultPath, json);
        }
    }
}
