/*
 * Defines the classes that Newtonsoft.Json fills from JSON replies read through ApiClient's Get
 * and Post. Three reply trees are covered: BoaviztaResponse with impact figures and a verbose
 * breakdown of the inputs behind them, ResultResponse for a stored calculation record, and
 * CarbonIntensityResponse for one zone's carbon intensity. Properties bind to JSON keys by name,
 * case-insensitively by default, so PascalCase and snake_case properties both match; only params_
 * is mapped explicitly. A key missing from the reply leaves a class-typed property null and a
 * number 0.
 */
using System;
using System.Collections.Generic;

namespace GreenCalculator.api.data.response
{
    /// <summary>
    /// The top-level reply: Impacts holds the results and Verbose the per-input detail.
    /// </summary>
    public class BoaviztaResponse
    {
        public Impacts Impacts { get; set; }
        public Verbose Verbose { get; set; }
    }

    public class Impacts
    {
        /// <summary>
        /// Gwp, Adp and Pe share one layout: a unit, a description, an embedded figure and a use
        /// figure.
        /// </summary>
        public Gwp Gwp { get; set; }
        public Adp Adp { get; set; }
        public Pe Pe { get; set; }
    }

    /// <summary>
    /// Embedded is read through EmbeddedGwpConverter. A JSON object becomes an EmbeddedGwp, while
    /// the string "not implemented", any other string, null, a number or an array leaves Embedded
    /// null, so readers must null-check it.
    /// </summary>
    public class Gwp
    {
        public string Unit { get; set; }
        public string Description { get; set; }

        // 用 converter 轉成可以反序列化回來的 EmbeddedGwp
        [Newtonsoft.Json.JsonConverter(typeof(EmbeddedGwpConverter))]
        public EmbeddedGwp Embedded { get; set; }

        public string EmbeddedRaw { get; set; }
        public Use Use { get; set; }
    }

    public class Adp
    {
        public string Unit { get; set; }
        public string Description { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(EmbeddedGwpConverter))]
        public EmbeddedGwp Embedded { get; set; }
        public string EmbeddedRaw { get; set; }
        public Use Use { get; set; }
    }

    public class Pe
    {
        public string Unit { get; set; }
        public string Description { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(EmbeddedGwpConverter))]
        public EmbeddedGwp Embedded { get; set; }
        public string EmbeddedRaw { get; set; }
        public Use Use { get; set; }
    }

    /// <summary>
    /// The only type the converter builds. Warnings stays null when the object has no warnings key.
    /// </summary>
    public class EmbeddedGwp
    {
        public double Value { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        public List<string> Warnings { get; set; }
    }
    /// <summary>
    /// Use figures are plain doubles with no converter. A JSON null or a non-numeric string in
    /// these keys therefore fails the whole deserialization instead of being skipped.
    /// </summary>
    public class Use
    {
        public double value { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    /// <summary>
    /// Each entry mirrors one input parameter, mostly as a value with status, unit, source and
    /// min/max bounds; which of those fields exist depends on the class. Its impacts property
    /// reuses the Impacts type, nested inside the verbose section.
    /// </summary>
    public class Verbose
    {
        public Duration duration { get; set; }
        public AvgPower avg_power { get; set; }
        public UsageLocation usage_location { get; set; }
        public UseTimeRatio use_time_ratio { get; set; }
        public HoursLifeTime hours_life_time { get; set; }
        public GwpFactor gwp_factor { get; set; }
        public AdpFactor adp_factor { get; set; }
        public PeFactor pe_factor { get; set; }
        public TypeInfo type { get; set; }
        public Units units { get; set; }
        public Impacts impacts { get; set; }
        public DieSize die_size { get; set; }
        public ModelRange model_range { get; set; }
        public Manufacturer manufacturer { get; set; }
        public Family family { get; set; }
        public Name name { get; set; }
        public TimeWorkload time_workload { get; set; }
        /// <summary>
        /// Named params_ because params is a C# keyword; the attribute binds it to the JSON key
        /// "params".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("params")]
        public Params params_ { get; set; }
        public Tdp tdp { get; set; }
    }

    public class Duration
    {
        public double value { get; set; }
        public string unit { get; set; }
    }

    public class AvgPower
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    public class UsageLocation
    {
        public string value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
    }

    public class UseTimeRatio
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    public class HoursLifeTime
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    public class GwpFactor
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public string source { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    public class AdpFactor
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public string source { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    public class PeFactor
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public string source { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    public class TypeInfo
    {
        public string value { get; set; }
        public string status { get; set; }
    }

    public class Units
    {
        public double value { get; set; }
        public string status { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    public class DieSize
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public string source { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    /// <summary>
    /// ModelRange, Manufacturer, Family and Name carry text, so even their min and max bounds are
    /// strings.
    /// </summary>
    public class ModelRange
    {
        public string value { get; set; }
        public string status { get; set; }
        public string source { get; set; }
        public string min { get; set; }
        public string max { get; set; }
    }

    public class Manufacturer
    {
        public string value { get; set; }
        public string status { get; set; }
        public string source { get; set; }
        public string min { get; set; }
        public string max { get; set; }
    }

    public class Family
    {
        public string value { get; set; }
        public string status { get; set; }
        public string source { get; set; }
        public string min { get; set; }
        public string max { get; set; }
    }

    public class Name
    {
        public string value { get; set; }
        public string status { get; set; }
        public string source { get; set; }
        public string min { get; set; }
        public string max { get; set; }
    }

    public class TimeWorkload
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    /// <summary>
    /// value here is a nested object holding the four doubles a, b, c and d, not a single number.
    /// </summary>
    public class Params
    {
        public ParamsValue value { get; set; }
        public string status { get; set; }
        public string source { get; set; }
    }

    public class ParamsValue
    {
        public double a { get; set; }
        public double b { get; set; }
        public double c { get; set; }
        public double d { get; set; }
    }

    public class Tdp
    {
        public double value { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
        public string source { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    // Calculate response

    public class ResultResponse
    {
        /// <summary>
        /// The reply to a calculation submission: a message, a link and the stored record in data.
        /// </summary>
        public string message { get; set; }
        public string link { get; set; }
        public ResultData data { get; set; }
    }

    /// <summary>
    /// Most measurements here are declared as string, so they bind whether the reply sends them
    /// quoted or as bare numbers, and callers must parse them before doing arithmetic. id and
    /// duration_seconds are the only numeric fields.
    /// </summary>
    public class ResultData
    {
        public int id { get; set; }
        public string uuid { get; set; }
        public string ingestion_status { get; set; }
        public RawRequestPayload raw_request_payload { get; set; }
        public string processing_errors { get; set; }
        public string device_identifier { get; set; }
        public string ip_address { get; set; }
        public string device_model { get; set; }
        public string client_os { get; set; }
        public string measured_app_name { get; set; }
        public string emissions_emaps { get; set; }
        public string factor_emaps { get; set; }
        public string source_emaps { get; set; }
        public string emissions_moea { get; set; }
        public string factor_moea { get; set; }
        public string source_moea { get; set; }
        public string started_at { get; set; }
        public string ended_at { get; set; }
        public string cpu_power_consumption { get; set; }
        public int duration_seconds { get; set; }
        public string duration_power_percentage { get; set; }
        public string embodied_carbon_emissions { get; set; }
        public string cpu_avg_percentage { get; set; }
        public string device_power_consumption { get; set; }
        public string estimated_duration_hours { get; set; }
        public string device_total_lifespan_hours { get; set; }
        public string software_boundary { get; set; }
        public string battery_total_capacity_wh { get; set; }
        public string battery_health_percentage { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
    }

    /// <summary>
    /// Holds the same names as ResultData but typed as double and int. A quoted numeric string
    /// still converts, while a non-numeric string or a JSON null fails deserialization.
    /// </summary>
    public class RawRequestPayload
    {
        public string ended_at { get; set; }
        public string client_os { get; set; }
        public string started_at { get; set; }
        public double factor_moea { get; set; }
        public string source_moea { get; set; }
        public string device_model { get; set; }
        public double factor_emaps { get; set; }
        public string source_emaps { get; set; }
        public double emissions_moea { get; set; }
        public double emissions_emaps { get; set; }
        public int duration_seconds { get; set; }
        public string device_identifier { get; set; }
        public string measured_app_name { get; set; }
        public string software_boundary { get; set; }
        public double cpu_avg_percentage { get; set; }
        public double cpu_power_consumption { get; set; }
        public double device_power_consumption { get; set; }
        /// <summary>
        /// An int here but a string in ResultData.
        /// </summary>
        public int estimated_duration_hours { get; set; }
        public double embodied_carbon_emissions { get; set; }
        public double device_total_lifespan_hours { get; set; }
    }



    // ResultAPI Carbon Intensity API

    public class CarbonIntensityResponse
    {
        /// <summary>
        /// data carries the reading itself, and meta carries timing details such as as_of,
        /// server_now and age_seconds.
        /// </summary>
        public CarbonIntensityData data { get; set; }
        public CarbonIntensityMeta meta { get; set; }
    }

    /// <summary>
    /// zone is repeated in meta.zone.
    /// </summary>
    public class CarbonIntensityData
    {
        public string zone { get; set; }
        public double carbon_intensity { get; set; }
        public string emission_factor_type { get; set; }
        /// <summary>
        /// Newtonsoft parses date strings into these DateTime fields. A missing key leaves
        /// DateTime.MinValue.
        /// </summary>
        public DateTime provider_updated_at { get; set; }
        public DateTime fetched_at { get; set; }
    }

    public class CarbonIntensityMeta
    {
        public string zone { get; set; }
        public DateTime as_of { get; set; }
        public DateTime server_now { get; set; }
        public int age_seconds { get; set; }
        public string note { get; set; }
    }
}
