using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Security.Tests
{
    /// <summary>
    /// The certificate service's stand-in, stubs/cert_service.py, on the port that 722UCM names. The
    /// one that .ci/run starts is used when CERT_SERVICE_DATA names its data file; else the tests
    /// start their own on a copy of stubs/data.json.
    /// </summary>
    static class Service
    {
        public static readonly string Data = Start();

        static string Start()
        {
            string data = Environment.GetEnvironmentVariable("CERT_SERVICE_DATA");
            if (!string.IsNullOrEmpty(data))
                return data;
            data = Path.GetTempFileName();
            File.Copy(Path.Combine(Token.Stubs, "data.json"), data, true);
            var process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Token.Stubs, "cert_service.py") + " " + data) { UseShellExecute = false });
            AppDomain.CurrentDomain.DomainUnload += (s, e) => process.Kill();
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
            {
                try { new TcpClient("127.0.0.1", 5722).Close(); break; }
                catch (SocketException) { }
            }
            return data;
        }

        public static void Edit(Action<JObject> change)
        {
            JObject json = JObject.Parse(File.ReadAllText(Data));
            change(json);
            File.WriteAllText(Data, json.ToString());
        }

        /// <summary>
        /// A new revocation code for that certificate and token, valid until expires.
        /// </summary>
        public static string AddCode(string uid, string certSerial, string tokenSerial, string expires = "2099-12-31")
        {
            string mahuy = "HUY" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Edit(json => ((JArray)json["revocation_codes"]).Add(JObject.FromObject(new
            {
                mahuy, khachhang_uid = uid, cert_serial = certSerial, token_serial = tokenSerial, expires, baohuy_trangthai = "", error = ""
            })));
            return mahuy;
        }

        public static JToken Code(string mahuy)
        {
            return JObject.Parse(File.ReadAllText(Data))["revocation_codes"].First(c => (string)c["mahuy"] == mahuy);
        }
    }
}
