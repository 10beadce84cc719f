using System.Windows.Forms;
using PKCS_Standard;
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
                var args = new object[] { null };
                bool valid = (bool)Ui.Call(screen, "InvalidForm", args);
                Assert.Equal(valid, (string)args[0] == "");
                return valid ? null : (string)args[0];
            }
        }

        [Fact]
        public void EmptyFieldsAreEachTold()
        {
            Assert.Equal("Mã captcha không được để trống\r\nĐịnh danh không được để trống\r\nMã bảo mật không được để trống\r\n", Validate(" ", "", ""));
        }

        [Fact]
        public void WrongCaptchaIsTold()
        {
            Assert.Equal("Nhập sai mã captcha\r\n", Validate("OID0101234567", "abc", "12346"));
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
    }
}
