using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Security.Tests
{
    /// <summary>
    /// A SoftHSM2 token with a certificate on it, made by stubs/make-token.sh, standing in for the
    /// customer's USB token. Each token lives in a folder of its own, which SOFTHSM2_CONF names.
    /// </summary>
    sealed class Token
    {
        public const string Pin = "123456";
        public readonly string Serial, CertSerial, Uid;

        public static string Stubs
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "stubs");
            }
        }

        public Token()
        {
            var info = new ProcessStartInfo("bash", Path.Combine(Stubs, "make-token.sh") + " " + Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + " " + Pin)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            Dictionary<string, string> values;
            using (var process = Process.Start(info))
            {
                values = process.StandardOutput.ReadToEnd().Split('\n').Where(l => l.Contains("=")).ToDictionary(l => l.Split('=')[0], l => l.Substring(l.IndexOf('=') + 1));
                process.WaitForExit();
            }
            Environment.SetEnvironmentVariable("SOFTHSM2_CONF", values["SOFTHSM2_CONF"]);
            Serial = values["token_serial"];
            CertSerial = values["cert_serial"];
            Uid = values["khachhang_uid"];
        }
    }
}
