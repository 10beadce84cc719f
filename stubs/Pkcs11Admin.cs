// Stand-in for the token library net.Pkcs11Admin, which can't be had here: only the members that the
// program calls, handing on to the served package Pkcs11Interop. The PKCS#11 module is the setting
// PKCS11Module in the program's config; here SoftHSM2's token stands in for the USB token.
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace net.Pkcs11Admin
{
    public class Pkcs11Admin
    {
        public const int SUCCESS = 100;
        public const int NO_TOKEN = 101;
        public const int PIN_INCORRECT = 102;
        public const int NO_CERTIFICATE = 103;

        public static readonly Pkcs11Admin Instance = new Pkcs11Admin();

        private readonly Pkcs11InteropFactories factories = new Pkcs11InteropFactories();

        public string fX509GetUID(X509Certificate2 cert)
        {
            return Regex.Match(cert.Subject, @"(?:^|,\s*)UID=([^,]*)").Groups[1].Value;
        }

        public string fX509GetSerial(X509Certificate2 cert)
        {
            return cert.SerialNumber;
        }

        public string fX509GetNgayBatDau(X509Certificate2 cert)
        {
            return cert.NotBefore.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        public string fX509GetNgayKetThuc(X509Certificate2 cert)
        {
            return cert.NotAfter.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Logs into the first token that holds a certificate and reads it: the token's serial and
        /// the certificate in base64. Returns SUCCESS, NO_TOKEN, PIN_INCORRECT or NO_CERTIFICATE.
        /// </summary>
        public int fPkcsReadCert(string pin, out string maToken, out string base64Cert)
        {
            string found = null, cert = null;
            int status = OnTokens(pin, null, (tokenSerial, session, handle, value) =>
            {
                found = tokenSerial;
                cert = Convert.ToBase64String(value);
                return true;
            });
            maToken = found;
            base64Cert = cert;
            return status == SUCCESS && found == null ? NO_CERTIFICATE : status;
        }

        /// <summary>
        /// Logs into the token of that serial and deletes from it the certificate of that serial.
        /// Returns SUCCESS, NO_TOKEN, PIN_INCORRECT or NO_CERTIFICATE.
        /// </summary>
        public int fPkcsRevokeCert(string pin, int status, string maToken, string serialNumber)
        {
            bool deleted = false;
            int result = OnTokens(pin, maToken, (tokenSerial, session, handle, value) =>
            {
                if (fX509GetSerial(new X509Certificate2(value)) != serialNumber)
                    return false;
                session.DestroyObject(handle);
                deleted = true;
                return true;
            });
            return result == SUCCESS && !deleted ? NO_CERTIFICATE : result;
        }

        /// <summary>
        /// Runs onCert for each certificate on each initialized token (only the token of that serial,
        /// when one is given), logged in with the PIN, until onCert returns true on one of them.
        /// </summary>
        private int OnTokens(string pin, string tokenSerial, Func<string, ISession, IObjectHandle, byte[], bool> onCert)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            string module = configuration.AppSettings.Settings["PKCS11Module"].Value;
            bool tokenFound = false;
            using (IPkcs11Library library = factories.Pkcs11LibraryFactory.LoadPkcs11Library(factories, module, AppType.MultiThreaded))
            {
                foreach (ISlot slot in library.GetSlotList(SlotsType.WithTokenPresent))
                {
                    ITokenInfo tokenInfo = slot.GetTokenInfo();
                    string thisSerial = tokenInfo.SerialNumber.Trim();
                    if (!tokenInfo.TokenFlags.TokenInitialized || (tokenSerial != null && thisSerial != tokenSerial.Trim()))
                        continue;
                    tokenFound = true;
                    using (ISession session = slot.OpenSession(SessionType.ReadWrite))
                    {
                        try
                        {
                            session.Login(CKU.CKU_USER, pin);
                        }
                        catch (Pkcs11Exception ex) when (ex.RV == CKR.CKR_PIN_INCORRECT || ex.RV == CKR.CKR_PIN_LEN_RANGE)
                        {
                            return PIN_INCORRECT;
                        }
                        var search = new List<IObjectAttribute> { factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE) };
                        foreach (IObjectHandle handle in session.FindAllObjects(search))
                        {
                            byte[] value = session.GetAttributeValue(handle, new List<CKA> { CKA.CKA_VALUE })[0].GetValueAsByteArray();
                            if (onCert(thisSerial, session, handle, value))
                                return SUCCESS;
                        }
                        session.Logout();
                    }
                }
            }
            return tokenFound ? SUCCESS : NO_TOKEN;
        }
    }
}
