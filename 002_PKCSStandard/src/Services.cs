/*
 * Logs in to a REST API using connection settings stored encrypted in the executable's
 * configuration file. loginAPI decrypts the base URL, user name and password through
 * Security.securityProvider, posts them as JSON together with the assembly's file version, and
 * deserializes the reply into an ObjToken. The result is stored in the shared static _token and
 * also returned. If any exception occurs, both hold a token with status 501 and a null token.
 */
namespace PKCS_Standard
{
    using log4net;
    using Newtonsoft.Json;
    using RestSharp;
    using RestSharp.Deserializers;
    using System;
    using System.Configuration;
    using System.Reflection;

    public static class Services
    {
        /// <summary>
        /// Holds the result of the most recent loginAPI call and is overwritten on every call.
        /// </summary>
        public static ObjToken _token;
        public static readonly ILog loger = LogManager.GetLogger(typeof(Program));

        public static ObjToken loginAPI()
        {
            ObjToken objToken = new ObjToken();
            try
            {
                var assembly = Assembly.GetExecutingAssembly();
                // The file version of the running assembly is sent to the server as the login's
                // version field.
                var fileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
                string version = fileInfo.FileVersion;

                Security security = new Security();

                Configuration configuration = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
                // Each setting must hold Base64 DES ciphertext. The decrypted URL is joined
                // directly to "loginAPI", so it needs a trailing separator: a base ending in
                // "/api/" gives ".../api/loginAPI".
                string UrlDns = security.securityProvider(configuration.AppSettings.Settings["722UCM"].Value);
                string UserName = security.securityProvider(configuration.AppSettings.Settings["722LPL"].Value);
                string Pass = security.securityProvider(configuration.AppSettings.Settings["722KAN"].Value);

                var _client = new RestClient(UrlDns + "loginAPI");
                var _objLogin = new ObjLoginPR(); _objLogin.email = UserName; _objLogin.password = Pass; _objLogin.version = version; _objLogin.type = "1";
                string _jsonBody = Newtonsoft.Json.JsonConvert.SerializeObject(_objLogin);

                var _request = new RestRequest(Method.POST);
                _request.AddHeader("Cache-Control", "no-cache");
                _request.AddHeader("Accept", "application/json");
                _request.AddHeader("Content-Type", "multipart/form-data");
                // With a RequestBody parameter, RestSharp takes the parameter name as the body's
                // content type and the value as the raw body.
                _request.AddParameter("text/json", _jsonBody, ParameterType.RequestBody);

                IRestResponse response = _client.Execute(_request);
                JsonDeserializer deserial = new JsonDeserializer();
                objToken = deserial.Deserialize<ObjToken>(response);
            }
            catch(Exception ex)
            {
                loger.Error("error connect :  " + ex);
                // Marks the failed attempt locally so callers can check the status instead of
                // catching an exception.
                objToken.status = 501;
                objToken.token = null;
            }
            _token = objToken;
            return objToken;
        }

        /// <summary>
        /// Login payload whose property names are serialized as-is, so they become the JSON field
        /// names the server receives.
        /// </summary>
        private class ObjLoginPR
        {
            public string email { get; set; }
            public string password { get; set; }
            public string version { get; set; }
            public string type { get; set; }
        }
    }
}
