/*
 * Tests TaiGCNDienTu, the certificate-download screen: its form validation, the Enter key in the
 * captcha box, and the download call against the service. Validation is driven through Ui, which
 * sets the shown captcha and the text boxes and calls InvalidForm by name with its out message.
 * Before each download test, Service.Edit adds a customer with a new identifier to the service
 * data, so runs do not share one.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PKCS_Standard;
using PKCS_Standard.common;
using Xunit;

namespace Security.Tests
{
    public class DownloadFormTests
    {
        /// <summary>
        /// Fills TaiGCNDienTu's form and runs its validation: the message, or null when it passes.
        /// </summary>
        static string Validate(string dinhdanh, string chuoibaomat, string captcha, string shownCaptcha = "12345")
        {
            using (var screen = new TaiGCNDienTu())
            {
                Ui.Set(screen, "character", shownCaptcha);
                Ui.Get<TextBox>(screen, "txt_dinhdanh").Text = dinhdanh;
                Ui.Get<TextBox>(screen, "txt_chuoibaomat").Text = chuoibaomat;
                Ui.Get<TextBox>(screen, "txt_captcha").Text = captcha;
                // The one-element array carries InvalidForm's out message back, and the assert
                // ties the result to it: the form is valid only when the message is an empty
                // string.
                var args = new object[] { null };
                bool valid = (bool)Ui.Call(screen, "InvalidForm", args);
                Assert.Equal(valid, (string)args[0] == "");
                return valid ? null : (string)args[0];
            }
        }

        [Fact]
        public void EmptyFieldsAreEachTold()
        {
            // A lone space in the identifier counts as empty, and the captcha message comes first,
            // ahead of the identifier and security-string messages.
            Assert.Equal("Mã captcha không được để trống\r\nĐịnh danh không được để trống\r\nMã bảo mật không được để trống\r\n", Validate(" ", "", ""));
        }

        [Fact]
        public void WrongCaptchaIsTold()
        {
            Assert.Equal("Nhập sai mã captcha\r\n", Validate("OID0101234567", "abc", "12346"));
            // A leading space in the captcha is not ignored, unlike the spaces in the identifier
            // in the theory below.
            Assert.Equal("Nhập sai mã captcha\r\n", Validate("OID0101234567", "abc", " 12345"));
        }

        [Theory]
        [InlineData("OID0101234567", null)]
        [InlineData("p id 0101234567", null)]
        [InlineData(" Sid0101234567", null)]
        [InlineData("MST0101234567", "Định danh không đúng định dạng\r\n")]
        public void IdentifierTakesThePrefixesOidPidSidWithSpacesAndCaseIgnored(string dinhdanh, string message)
        {
            Assert.Equal(message, Validate(dinhdanh, "abc", "12345"));
        }

        [Fact]
        public void EnterInTheCaptchaBoxSubmitsAndLeavesTheBoxReadyForTheNextCaptcha()
        {
            using (var form = new Form())
            {
                var screen = new TaiGCNDienTu();
                form.Controls.Add(screen);
                form.Show();
                var captcha = Ui.Get<TextBox>(screen, "txt_captcha");
                captcha.Text = "00000";

                var messages = Ui.Run(() =>
                {
                    // 0x100 and 0x102 are WM_KEYDOWN and WM_CHAR, fed straight into the box's
                    // WndProc; a single collected message shows that the form was validated only
                    // once.
                    Ui.Call(captcha, "WndProc", Message.Create(captcha.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero));
                    Ui.Call(captcha, "WndProc", Message.Create(captcha.Handle, 0x102, (IntPtr)'\r', IntPtr.Zero));
                });

                Assert.Equal(new[] { "Nhập sai mã captcha\r\nĐịnh danh không được để trống\r\nMã bảo mật không được để trống\r\n" }, messages);
                Assert.Equal("", captcha.Text);
            }
        }

        /// <summary>
        /// Asks the service for the electronic certificate of a customer whom the data holds with
        /// the security string BM123456.
        /// </summary>
        static ObjRespone Download(string taikhoan, string chuoibaomat)
        {
            // "OID" plus ten hex characters of a new GUID fits the OID prefix; a null taikhoan
            // sends this customer.
            string customer = "OID" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Service.Edit(json => ((JArray)json["customers"]).Add(JObject.FromObject(new { taikhoan = customer, chuoibaomat = "BM123456" })));
            using (var screen = new TaiGCNDienTu())
                return screen.taigiaychungnhanAPI(Services.loginAPI().token, new TaiGCN { taikhoan = taikhoan ?? customer, chuoibaomat = chuoibaomat });
        }

        [Fact]
        public void DownloadGivesThePdfThatTheServiceMadeForTheIdentifier()
        {
            ObjRespone answer = Download(null, "BM123456");

            Assert.Equal(1, answer.status);
            string pdf = Encoding.ASCII.GetString(Convert.FromBase64String(answer.data));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("OID", pdf);
        }

        [Fact]
        public void DownloadRefusesAWrongSecurityStringAndAnUnknownIdentifier()
        {
            // Status 6 comes back for a wrong security string on a known customer, and 2 for an
            // identifier that the data does not hold.
            Assert.Equal(6, Download(null, "BM000000").status);
            Assert.Equal(2, Download("OID0000000000", "BM123456").status);
        }
    }
}
