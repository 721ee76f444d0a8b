namespace GreenCalculator.api.data.request
{
    /// <summary>
    /// 回傳的檢測報告。Property names are the backend's JSON keys, which it echoes back in
    /// ResultData.raw_request_payload.
    /// </summary>
    public class ProductInfuseRequest
    {
        public string device_identifier { get; }
        public string device_model { get; }
        public string client_os { get; }
        public string measured_app_name { get; }
        public double emissions_emaps { get; }
        public double factor_emaps { get; }
        public string source_emaps { get; }
        public double emissions_moea { get; }
        public double factor_moea { get; }
        public int source_moea { get; }
        public string started_at { get; }
        public string ended_at { get; }
        public double cpu_power_consumption { get; }
        public int duration_seconds { get; }
        public double embodied_carbon_emissions { get; }
        public double cpu_avg_percentage { get; }
        public double device_total_lifespan_hours { get; }

        public ProductInfuseRequest(string deviceIdentifier, string deviceModel, string clientOs, string measuredAppName,
            double emissionsEmaps, double factorEmaps, string sourceEmaps, double emissionsMoea, double factorMoea, int sourceMoea,
            string startedAt, string endedAt, double cpuPowerConsumption, int durationSeconds, double embodiedCarbonEmissions,
            double cpuAvgPercentage, double deviceTotalLifespanHours)
        {
            device_identifier = deviceIdentifier;
            device_model = deviceModel;
            client_os = clientOs;
            measured_app_name = measuredAppName;
            emissions_emaps = emissionsEmaps;
            factor_emaps = factorEmaps;
            source_emaps = sourceEmaps;
            emissions_moea = emissionsMoea;
            factor_moea = factorMoea;
            source_moea = sourceMoea;
            started_at = startedAt;
            ended_at = endedAt;
            cpu_power_consumption = cpuPowerConsumption;
            duration_seconds = durationSeconds;
            embodied_carbon_emissions = embodiedCarbonEmissions;
            cpu_avg_percentage = cpuAvgPercentage;
            device_total_lifespan_hours = deviceTotalLifespanHours;
        }
    }
}
