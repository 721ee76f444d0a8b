using ApiServer;
using GreenCalculator.api;
using GreenCalculator.api.data.request;
using GreenCalculator.api.data.response;
using GreenCalculator.utils;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net;
using System.Reflection;
using Xunit;

namespace GreenCalculator.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void CpuFootprint_ParsesForKnownAndUnknownCpus()
        {
            using (new StandInServer(509))
            {
                var known = BoaviztaApiUtils.GetCpuFootprint("Intel(R) Core(TM) i7-8650U CPU @ 1.90GHz");
                Assert.Equal(15, known.Verbose.tdp.value);
                Assert.Equal(11.622, known.Impacts.Gwp.Embedded.Value);
                Assert.Equal("kgCO2eq", known.Impacts.Gwp.Unit);
                // The service's "not implemented" for a criterion it doesn't compute.
                Assert.Null(known.Impacts.Adp.Embedded);

                // An unknown CPU comes back without a TDP but with an average power.
                var unknown = BoaviztaApiUtils.GetCpuFootprint("Some Future CPU");
                Assert.Null(unknown.Verbose.tdp);
                Assert.Equal(32.5, unknown.Verbose.avg_power.value);
            }
        }

        [Fact]
        public void SignedPost_LandsAsSentAndAWrongSecretSurfacesAsApiError()
        {
            // Values with many decimals, such as 50.12345 and 0.000028538813, must come back with
            // the same text.
            var request = new ProductInfuseRequest("SN1", "HP EliteBook 840 G5", "windows", "notepad", 0.0071, 0.509,
                "2026-12-13 12:00:00", 0.0066, 0.474, 2026, "2026-12-13 12:00:01", "2026-12-13 12:01:01", 15, 60,
                0.0035, 50.12345, 0.000028538813);
            string json = JsonConvert.SerializeObject(request);
            using (var server = new StandInServer(509))
            {
                var result = EtcApiUtils.postResult(json);

                Assert.Equal(1, result.data.id);
                // Every key of the request is read back under the same name from the echoed payload.
                var echoed = result.data.raw_request_payload;
                // Values are compared as strings, so a property typed differently on the two
                // classes still matches when its text is the same.
                foreach (var property in typeof(ProductInfuseRequest).GetProperties())
                {
                    object sent = property.GetValue(request);
                    object received = typeof(RawRequestPayload).GetProperty(property.Name).GetValue(echoed);
                    Assert.Equal(Convert.ToString(sent), Convert.ToString(received));
                }

                var client = new ApiClient();
                // The client signs with a private secret; overwriting that secret makes the server
                // reject the signature.
                typeof(ApiClient).GetField("apiSecret", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(client, "wrong-secret");
                string url = ConfigurationManager.AppSettings["EtcApiUrl"] + "/api/results";
                var error = Assert.Throws<Exception>(() => client.PostWithSignature<ResultResponse>(url, "/api/results", json));
                Assert.StartsWith("API Error: ", error.Message);
                Assert.Contains("Invalid signature", error.Message);
                // Only the first, correctly signed upload was stored; the rejected one left
                // nothing.
                Assert.Single(server.Results);
            }
        }

        [Fact]
        public void WithoutServer_TheUploadThrows()
        {
            // No server listens, and the WebException comes out of postResult unwrapped.
            Assert.ThrowsAny<WebException>(() => EtcApiUtils.postResult("{}"));
        }
    }
}
