using GreenCalculator.api;
using GreenCalculator.api.data.response;
using Newtonsoft.Json;
using System;
using System.Configuration;

namespace GreenCalculator.utils
{
    /// <summary>
    /// Boavizta API：硬體的隱含碳排（碳足跡）。Every call returns null on any failure.
    /// </summary>
    public static class BoaviztaApiUtils
    {
        private static readonly string BaseUrl = ConfigurationManager.AppSettings["BoaviztaApiUrl"];

        /// <summary>
        /// 筆電原型的碳足跡
        /// </summary>
        public static BoaviztaResponse GetLaptopFootprint()
        {
            return Request(client => client.Get<BoaviztaResponse>(BaseUrl + "/v1/terminal/laptop?verbose=true"));
        }

        /// <summary>
        /// 桌上型電腦原型的碳足跡
        /// </summary>
        public static BoaviztaResponse GetDesktopFootprint()
        {
            return Request(client => client.Get<BoaviztaResponse>(BaseUrl + "/v1/terminal/desktop?verbose=true"));
        }

        /// <summary>
        /// 指定 CPU 型號的碳足跡
        /// </summary>
        public static BoaviztaResponse GetCpuFootprint(string cpuModel)
        {
            string body = JsonConvert.SerializeObject(new { name = cpuModel });
            return Request(client => client.Post<BoaviztaResponse>(BaseUrl + "/v1/component/cpu?verbose=true", body));
        }

        private static BoaviztaResponse Request(Func<ApiClient, BoaviztaResponse> call)
        {
            try
            {
                return call(new ApiClient());
            }
            catch (Exception ex)
            {
                Console.WriteLine($"### Boavizta API error: {ex.Message}");
                return null;
            }
        }
    }
}
