/*
 * Sends HTTP requests through HttpWebRequest and turns each JSON reply into a type chosen by the
 * caller, using Newtonsoft.Json. Get and Post carry out the transport. PostWithSignature and
 * GetWithSignature first stamp the current Unix time and an HMAC-SHA256 signature from
 * GenerateSignature into X-Timestamp and X-Signature headers, then hand off to Post or Get. When
 * an HTTP error comes back with a reply body, it is rethrown as a plain Exception whose message
 * holds that body.
 */
using GreenCalculator.api.data.response;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace GreenCalculator.api
{
    public class ApiClient
    {

        /// <summary>
        /// Read once, when the instance is constructed. If the ApiSecret key is absent this is
        /// null, and GenerateSignature then throws when it builds the HMAC key from it.
        /// </summary>
        private string apiSecret = System.Configuration.ConfigurationManager.AppSettings["ApiSecret"];
        public T Get<T>(string url, WebHeaderCollection headers = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            // The passed collection replaces the request's headers outright. Post instead copies
            // its entries one by one.
            if (headers != null)
                request.Headers = headers;

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    string jsonResponse = reader.ReadToEnd();
                    return JsonConvert.DeserializeObject<T>(jsonResponse);
                }
            }
            catch (WebException ex)
            {
                // An HTTP error status makes GetResponse throw, and the reply body becomes the
                // message while the original WebException stays as InnerException. With no reply,
                // such as on a timeout or a failed connection, the exception is rethrown
                // unchanged.
                if (ex.Response != null)
                {
                    using (Stream stream = ex.Response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        string errorResponse = reader.ReadToEnd();
                        throw new Exception("API Error: " + errorResponse, ex);
                    }
                }
                throw;
            }
        }


        public T Post<T>(string url, string data, string contentType = "application/json", WebHeaderCollection headers = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType;

            if (headers != null)
            {
                foreach (string key in headers.AllKeys)
                {
                    // Content-Type is left out of the copy because it is already set through
                    // request.ContentType, and HttpWebRequest refuses that restricted header
                    // through Headers.Add.
                    if (!string.Equals(key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                        request.Headers.Add(key, headers[key]);
                }
            }

            // ContentLength counts UTF-8 bytes, not characters: "é" is one char but two bytes. A
            // null body is sent as zero bytes.
            byte[] requestBytes = Encoding.UTF8.GetBytes(data ?? "");
            request.ContentLength = requestBytes.Length;

            System.Console.WriteLine("### contentType "+contentType); 
            System.Console.WriteLine("### request.ContentType "+request.ContentType);


            // The body is written before the try block. A failure while opening or writing the
            // request stream therefore escapes as the raw WebException, without the reply-body
            // wrapping below.
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(requestBytes, 0, requestBytes.Length);
            }

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    string jsonResponse = reader.ReadToEnd();
                    return JsonConvert.DeserializeObject<T>(jsonResponse);
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    using (Stream stream = ex.Response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        string errorResponse = reader.ReadToEnd();
                        throw new Exception("API Error: " + errorResponse, ex);
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// requestPath goes only into the signature, never into the request, so it is signed
        /// independently of url. The same jsonBody string is both signed and sent.
        /// </summary>
        public T PostWithSignature<T>(string url,string requestPath ,string jsonBody)
        {
            string timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            string signature = GenerateSignature(timestamp, requestPath, jsonBody);
            WebHeaderCollection headers = new WebHeaderCollection();
            headers.Add("X-Timestamp", timestamp);
            headers.Add("X-Signature", signature);
            return Post<T>(url, jsonBody, "application/json", headers);
        }

        public T GetWithSignature<T>(string url, string requestPath)
        {
            string timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            // A GET is signed with an empty body, so the signed text ends in a trailing dot.
            string signature = GenerateSignature(timestamp, requestPath, "");

            System.Console.WriteLine("timestamp: "+timestamp);
            System.Console.WriteLine("signature: "+signature);
            WebHeaderCollection headers = new WebHeaderCollection();
            headers.Add("X-Timestamp", timestamp);
            headers.Add("X-Signature", signature);
            return Get<T>(url, headers);
        }
        /// <summary>
        /// The HMAC key is the UTF-8 bytes of apiSecret. Example: timestamp "100", path "/v1/x" and
        /// an empty body sign the text "100./v1/x.", and the 32-byte hash becomes 64 lowercase hex
        /// characters once BitConverter's dashes are removed.
        /// </summary>
        public string GenerateSignature(string timestamp, string requestPath, string bodyString)
        {
            // 實際格式為：timestamp + "." + requestPath + "." + bodyString 
            string str = timestamp + "." + requestPath + "." + bodyString;

            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(apiSecret)))
            {
                var hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(str));
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }
    }
}
