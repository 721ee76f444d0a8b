// Stand-in server for the two services the program calls, neither of which can be had here: the
// hardware footprint service (Boavizta API; its own server needs PyPI) and the project's backend.
// Run it with mono before the program; it listens on the addresses in src/App.config and prints one
// line for each request it serves. Its only argument is the hourly carbon intensity it reports, in
// gCO2/kWh (509 by default).
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace ApiServer
{
    public class StandInServer : IDisposable
    {
        private const string CarbonIntensityPath = "/api/carbon-intensity";
        private const string ResultPath = "/api/results";

        private readonly HttpListener listener = new HttpListener();
        private readonly string apiSecret = ConfigurationManager.AppSettings["ApiSecret"];
        private readonly string backendUrl = ConfigurationManager.AppSettings["EtcApiUrl"].TrimEnd('/');
        private readonly double carbonIntensity;
        private readonly JObject data;

        /// <summary>The results posted to the backend, in the order they came.</summary>
        public List<JObject> Results { get; } = new List<JObject>();

        public StandInServer(double carbonIntensity)
        {
            this.carbonIntensity = carbonIntensity;
            data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "footprints.json")));
            foreach (string url in new[] { ConfigurationManager.AppSettings["BoaviztaApiUrl"].TrimEnd('/'), backendUrl }.Distinct())
                listener.Prefixes.Add(url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public IEnumerable<string> Prefixes => listener.Prefixes;

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return; // closed
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath;
            string route = request.HttpMethod + " " + path;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            int status = 200;
            JObject answer;
            try
            {
                if (route == "GET /v1/terminal/laptop" || route == "GET /v1/terminal/desktop")
                    answer = Terminal(path.Substring("/v1/terminal/".Length));
                else if (route == "POST /v1/component/cpu")
                    answer = Cpu((string)JObject.Parse(body)["name"]);
                else if ((route == "GET " + CarbonIntensityPath || route == "POST " + ResultPath) && !SignatureMatches(request, path, body))
                {
                    status = 401;
                    answer = new JObject { ["error"] = "Invalid signature" };
                }
                else if (route == "GET " + CarbonIntensityPath)
                    answer = CarbonIntensity();
                else if (route == "POST " + ResultPath)
                {
                    status = 201;
                    answer = Result(JObject.Parse(body), request.RemoteEndPoint);
                }
                else
                {
                    status = 404;
                    answer = new JObject { ["error"] = "Not found: " + route };
                }
            }
            catch (Exception ex)
            {
                status = 400;
                answer = new JObject { ["error"] = ex.Message };
            }

            string summary = status == 201 ? $" result #{answer["data"]["id"]}: {body}" : "";
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {route} -> {status}{summary}");
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// HMAC-SHA256 of timestamp + "." + path + "." + body keyed with ApiSecret, as 64 lowercase
        /// hex digits in X-Signature, the timestamp in X-Timestamp.
        /// </summary>
        private bool SignatureMatches(HttpListenerRequest request, string path, string body)
        {
            string timestamp = request.Headers["X-Timestamp"];
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(apiSecret)))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(timestamp + "." + path + "." + body));
                string expected = string.Concat(hash.Select(b => b.ToString("x2")));
                return timestamp != null && expected == request.Headers["X-Signature"];
            }
        }

        private JObject Terminal(string archetypeName)
        {
            var archetype = data["terminal"][archetypeName];
            return Footprint((double)archetype["embedded_gwp"], new JObject
            {
                ["hours_life_time"] = Measure((double)archetype["hours_life_time"], "hours"),
                ["avg_power"] = Measure((double)archetype["avg_power"], "W")
            });
        }

        /// <summary>
        /// A CPU the table doesn't know is computed from the default row and gets no verbose.tdp.
        /// </summary>
        private JObject Cpu(string name)
        {
            var cpu = data["cpu"];
            var model = cpu["models"].FirstOrDefault(m => string.Equals((string)m["name"], name?.Trim(), StringComparison.OrdinalIgnoreCase));
            var row = model ?? cpu["default"];
            double dieSize = (double)row["die_size"];
            double embedded = Math.Round(dieSize / 100 * (double)cpu["impact_per_cm2"] + (double)cpu["base_impact"], 3);
            var verbose = new JObject
            {
                ["name"] = new JObject { ["value"] = name },
                ["die_size"] = Measure(dieSize, "mm2"),
                ["avg_power"] = Measure((double)row["tdp"] * (double)cpu["workload"], "W")
            };
            if (model != null)
                verbose["tdp"] = Measure((double)model["tdp"], "W");
            return Footprint(embedded, verbose);
        }

        /// <summary>
        /// Only the embedded climate change impact is computed; the other criteria are "not implemented".
        /// </summary>
        private static JObject Footprint(double embeddedGwp, JObject verbose)
        {
            return new JObject
            {
                ["impacts"] = new JObject
                {
                    ["gwp"] = new JObject
                    {
                        ["unit"] = "kgCO2eq",
                        ["description"] = "Total climate change",
                        ["embedded"] = new JObject
                        {
                            ["value"] = embeddedGwp,
                            ["min"] = embeddedGwp,
                            ["max"] = embeddedGwp,
                            ["warnings"] = new JArray("End of life is not included in the calculation")
                        }
                    },
                    ["adp"] = new JObject { ["unit"] = "kgSbeq", ["embedded"] = "not implemented" },
                    ["pe"] = new JObject { ["unit"] = "MJ", ["embedded"] = "not implemented" }
                },
                ["verbose"] = verbose
            };
        }

        private static JObject Measure(double value, string unit)
        {
            return new JObject { ["value"] = value, ["unit"] = unit, ["status"] = "ARCHETYPE" };
        }

        /// <summary>
        /// The provider updates hourly, so the value is dated at the start of the current hour.
        /// </summary>
        private JObject CarbonIntensity()
        {
            DateTime now = DateTime.UtcNow;
            DateTime updated = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0, DateTimeKind.Utc);
            return new JObject
            {
                ["data"] = new JObject
                {
                    ["zone"] = "TW",
                    ["carbon_intensity"] = carbonIntensity,
                    ["emission_factor_type"] = "lifecycle",
                    ["provider_updated_at"] = updated,
                    ["fetched_at"] = now
                },
                ["meta"] = new JObject
                {
                    ["zone"] = "TW",
                    ["as_of"] = updated,
                    ["server_now"] = now,
                    ["age_seconds"] = (int)(now - updated).TotalSeconds,
                    ["note"] = "stand-in server"
                }
            };
        }

        private JObject Result(JObject payload, IPEndPoint client)
        {
            int id;
            lock (Results)
            {
                Results.Add(payload);
                id = Results.Count;
            }
            string now = DateTime.UtcNow.ToString("o");
            var result = new JObject
            {
                ["id"] = id,
                ["uuid"] = Guid.NewGuid().ToString(),
                ["ingestion_status"] = "processed",
                ["raw_request_payload"] = payload,
                ["ip_address"] = client.Address.ToString(),
                ["created_at"] = now,
                ["updated_at"] = now
            };
            foreach (var field in payload.Properties())
                result[field.Name] = field.Value;
            return new JObject { ["message"] = "Result stored", ["link"] = $"{backendUrl}{ResultPath}/{id}", ["data"] = result };
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            double carbonIntensity = args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 509;
            using (var server = new StandInServer(carbonIntensity))
            {
                Console.WriteLine($"Stand-in server on {string.Join(", ", server.Prefixes)}, carbon intensity {carbonIntensity} gCO2/kWh");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
