/*
 * Revokes a certificate held on a USB token, after the server approves a revocation code the user
 * types in. The click handler gets the PIN and certificate through a PIN dialog and reads the
 * certificate's UID, serial and validity dates. It then asks the server through kiemtraHuyCTS
 * whether the code matches. On approval it revokes the certificate on the token through the
 * PKCS#11 admin singleton and reports the outcome through ketquaHuyCTS; a successful report adds a
 * row to the grid. Both server calls use the API token cached in Services._token, and the handler
 * logs in when none is cached.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using RestSharp;

namespace PKCS_Standard
{
    public partial class HuyChungThuSo: UserControl
    {
        /// <summary>
        /// Shared instance, created on the first read of Instance and returned on every later read.
        /// </summary>
        private static HuyChungThuSo _instance;
        /// <summary>
        /// Holds the login error codes and messages that the handler compares against the status
        /// returned by Services.loginAPI.
        /// </summary>
        private static MessageError msgError = new MessageError();
        public static HuyChungThuSo Instance
        {
            get { if (_instance == null)_instance = new HuyChungThuSo(); return HuyChungThuSo._instance; }
        }
        public HuyChungThuSo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Nothing happens if the code box is empty, the dialog is cancelled or the dialog returns
        /// a status of 0. Once the certificate branch runs, the code box is cleared and refocused
        /// whatever the server or token replied.
        /// </summary>
        private void btn_removeCert_Click(object sender, EventArgs e)
        {

            if (checkInvalid())
            {
                int uStatus = 0;
                string uMaToken = "";
                string uNgayBD = "";
                string uNgayKT = "";
                using (frm_PIN frm = new frm_PIN("", 0, 0, "", 4))
                {
                    // The dialog fills this fresh object with the certificate, PIN, token code and
                    // status that the handler reads below.
                    frm.InfoCertificate = new ObjInfoCertificate();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if(frm.InfoCertificate.status != 0)
                        {
                            uStatus = frm.InfoCertificate.status;
                            uMaToken = frm.InfoCertificate.maToken;
                            // A malformed base64 string or certificate throws here, and nothing in
                            // this handler catches it. Mono's X509Certificate2 is immutable, so the
                            // certificate is made by the constructor rather than by Import.
                            X509Certificate2 myCert = new X509Certificate2(Convert.FromBase64String(frm.InfoCertificate.base64Cert));
                            // The UID and certificate serial computed here go into both the check
                            // request and the result report, so the server can match the two.
                            string uUID = net.Pkcs11Admin.Pkcs11Admin.Instance.fX509GetUID(myCert);
                            string mySerialNumber = net.Pkcs11Admin.Pkcs11Admin.Instance.fX509GetSerial(myCert);
                            uNgayBD = net.Pkcs11Admin.Pkcs11Admin.Instance.fX509GetNgayBatDau(myCert);
                            uNgayKT = net.Pkcs11Admin.Pkcs11Admin.Instance.fX509GetNgayKetThuc(myCert);
                            ObjCheckHuyCTS requestCheck = new ObjCheckHuyCTS();
                            requestCheck.khachhang_uid = uUID;
                            requestCheck.mahuy = txt_mahuy.Text.Trim();
                            requestCheck.cert_serial = mySerialNumber;
                            requestCheck.token_serial = uMaToken;
                            // Stays empty if the cached token object exists but holds no token,
                            // which skips both server calls.
                            string token = string.Empty;
                            if (Services._token != null)
                            {
                                token = Services._token.token;
                            }
                            else if (Services._token == null || token == null)
                            {
                                // Reached whenever Services._token is null. Each of the three
                                // login error codes clears the cache, shows its message and leaves
                                // token null. Any other status uses the returned token, which this
                                // handler does not store in Services._token.
                                ObjToken objToken = Services.loginAPI();
                                if (objToken.status == msgError.ERROR_LOGIN_VERTICATION)
                                {
                                    token = null;
                                    Services._token = null;
                                    MessageBox.Show(msgError.ERROR_LOGIN_VERTICATION_MSG, "Service Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else if (objToken.status == msgError.ERROR_LOGIN_CREATE_VERTICATION)
                                {
                                    token = null;
                                    Services._token = null;
                                    MessageBox.Show(msgError.ERROR_LOGIN_CREATE_VERTICATION_MSG, "Service Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else if (objToken.status == msgError.ERROR_LOGIN_FAIL_SERVER)
                                {
                                    token = null;
                                    Services._token = null;
                                    MessageBox.Show(msgError.ERROR_LOGIN_FAIL_SERVER_MSG, "Service Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                    token = objToken.token;
                            }
                            // With no token, neither server call is made and only the code box is
                            // reset.
                            if (!string.IsNullOrEmpty(token))
                            {
                                ObjRespone objRequest = kiemtraHuyCTS(token, requestCheck);
                                // Only a reply with status 0 and exactly the error text "Token is
                                // Expired" causes one fresh login and one retry. The retry uses
                                // the new token without checking the login status, and a second
                                // expiry falls through to the generic failure message.
                                if(objRequest.status == 0 && objRequest.error == "Token is Expired")
                                {
                                    token = Services.loginAPI().token;
                                    objRequest = kiemtraHuyCTS(token, requestCheck);
                                }
                                // Status 1 means approval, and 2, 3 and 4 each have their own
                                // message. Any other value, including 8 from a failed call, gives
                                // the generic retry message.
                                if (objRequest.status == 1)
                                {
                                    // The token-side revocation returns 100 on success; any other
                                    // value is passed to the server as the error code.
                                    int status = net.Pkcs11Admin.Pkcs11Admin.Instance.fPkcsRevokeCert(frm.InfoCertificate.maPIN, uStatus, uMaToken, mySerialNumber);
                                    ObjKetquaHuyCTS requestCheckKQ = new ObjKetquaHuyCTS();
                                    requestCheckKQ.khachhang_uid = uUID;
                                    requestCheckKQ.mahuy = txt_mahuy.Text.Trim();
                                    requestCheckKQ.token_serial = uMaToken;
                                    requestCheckKQ.cert_serial = mySerialNumber;
                                    // For example, a return of 100 reports baohuy_trangthai "4",
                                    // while a return of 57 reports "5" with error "57".
                                    if (status == 100)
                                    {
                                        requestCheckKQ.baohuy_trangthai = "4";
                                        // The grid row and success message appear only when the
                                        // server has recorded the revocation (status 1).
                                        ObjRespone objResult = ketquaHuyCTS(token, requestCheckKQ);
                                        if (objResult.status == 1)
                                        {
                                            ObjInfoCertificate info = new ObjInfoCertificate();
                                            info.serialNumber = mySerialNumber;
                                            info.certNgayBD = uNgayBD;
                                            info.certNgayKT = uNgayKT;
                                            info.statusInstall = "Đã xóa";
                                            objInfoCertificateBindingSource.Add(info);
                                            MessageBox.Show("Hủy chứng thư số thành công.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else
                                            MessageBox.Show("Hủy chứng thư số thất bại. Vui lòng thử lại sau.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        // The failure report is sent, but its reply is not
                                        // checked, and the user sees the failure message either
                                        // way.
                                        requestCheckKQ.baohuy_trangthai = "5";
                                        requestCheckKQ.error = status.ToString();
                                        ObjRespone objResult = ketquaHuyCTS(token, requestCheckKQ);
                                        MessageBox.Show("Hủy chứng thư số thất bại. Vui lòng thử lại sau.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (objRequest.status == 2)
                                    MessageBox.Show("Hủy chứng thư số thất bại. Mã hủy không tồn tại.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (objRequest.status == 3)
                                    MessageBox.Show("Hủy chứng thư số thất bại. Mã hủy hết hiệu lực.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (objRequest.status == 4)
                                    MessageBox.Show("Hủy chứng thư số thất bại. Mã hủy không tương ứng với thông tin chứng thư trong token.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show("Hủy chứng thư số thất bại. Vui lòng thử lại sau.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            txt_mahuy.Clear();
                            txt_mahuy.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only when the box is non-empty. Whitespace-only text passes this check, and
        /// the handler then sends it trimmed to an empty code.
        /// </summary>
        private bool checkInvalid()
        {
            bool flag = true;
            if (string.IsNullOrEmpty(txt_mahuy.Text))
            {
                flag = false;
                MessageBox.Show("Chưa nhập mã hủy", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return flag;
        }
        /// <summary>
        /// Posts the check request as a JSON body to the "huychungthuso" endpoint, with the token
        /// as a query parameter. The server URL is the app setting 722UCM after it passes through
        /// Security.securityProvider. Any exception, whether from a missing setting, the request or
        /// deserialization, returns an ObjRespone with status 8.
        /// </summary>
        public ObjRespone kiemtraHuyCTS(string token, ObjCheckHuyCTS obj_Request)
        {
            ObjRespone connect = new ObjRespone();
            try
            {
                Security sec = new Security();
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
                string urlServer = sec.securityProvider(configuration.AppSettings.Settings["722UCM"].Value);
                // A null token becomes an empty query value rather than throwing.
                var client = new RestClient(urlServer + "huychungthuso?token=" + (token ?? ""));
                string requestJSON = JsonConvert.SerializeObject(obj_Request);
                var request = new RestRequest(Method.POST);
                request.AddHeader("Cache-Control", "no-cache");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "multipart/form-data");
                request.AddParameter("text/json", requestJSON, ParameterType.RequestBody);
                var response = client.Execute(request);
                RestSharp.Deserializers.JsonDeserializer objDeserial = new RestSharp.Deserializers.JsonDeserializer();
                // The reply body is mapped onto ObjRespone, whose status and error fields the
                // click handler branches on.
                connect = objDeserial.Deserialize<ObjRespone>(response);
            }
            catch (Exception)
            {
                // The handler treats 8 as neither approval nor a known rejection, so the user sees
                // the generic retry message.
                connect.status = 8;
            }
            return connect;
        }
        /// <summary>
        /// Works the same way as kiemtraHuyCTS but posts the revocation outcome to the "ketquahuy"
        /// endpoint. The handler treats only status 1 as a recorded success.
        /// </summary>
        public ObjRespone ketquaHuyCTS(string token, ObjKetquaHuyCTS obj_Request)
        {
            ObjRespone connect = new ObjRespone();
            try
            {
                Security sec = new Security();
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
                string urlServer = sec.securityProvider(configuration.AppSettings.Settings["722UCM"].Value);
                var client = new RestClient(urlServer + "ketquahuy?token=" + (token ?? ""));
                string requestJSON = JsonConvert.SerializeObject(obj_Request);
                var request = new RestRequest(Method.POST);
                request.AddHeader("Cache-Control", "no-cache");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "multipart/form-data");
                request.AddParameter("text/json", requestJSON, ParameterType.RequestBody);
                var response = client.Execute(request);
                RestSharp.Deserializers.JsonDeserializer objDeserial = new RestSharp.Deserializers.JsonDeserializer();
                connect = objDeserial.Deserialize<ObjRespone>(response);
            }
            catch (Exception)
            {
                // After a success on the token, a failed report gives status 8 here, so the
                // handler shows failure even though the token-side revocation succeeded.
                connect.status = 8;
            }
            return connect;
        }
    }
}
