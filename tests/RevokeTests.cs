/*
 * Tests HuyChungThuSo, the revoke screen, end to end, using the token from Token and codes added
 * with Service.AddCode. Revoke fills the code box, clicks the button and answers the PIN dialog,
 * so each test sees only the messages shown. A successful revoke is checked on three sides: the
 * code's state in the service, the grid row marked as deleted, and a later PIN read that finds no
 * certificate on the token.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PKCS_Standard;
using Xunit;

namespace Security.Tests
{
    public class RevokeTests
    {
        const string Unknown = "Hủy chứng thư số thất bại. Mã hủy không tồn tại.";
        readonly Token token = new Token();

        /// <summary>
        /// Types the code on the revoke screen and clicks its button, answering the PIN dialog with
        /// the token's PIN; returns the messages shown.
        /// </summary>
        static List<string> Revoke(HuyChungThuSo screen, string mahuy)
        {
            Ui.Get<TextBox>(screen, "txt_mahuy").Text = mahuy;
            return Ui.Run(() => Ui.Call(screen, "btn_removeCert_Click", screen, EventArgs.Empty), dialog =>
            {
                Ui.Get<TextBox>(dialog, "txt_PIN").Text = Token.Pin;
                Ui.Call(dialog, "btn_OK_Click", dialog, EventArgs.Empty);
            });
        }

        [Fact]
        public void RevokeDeletesTheCertificateFromTheTokenAndReportsIt()
        {
            // The code is issued for this token's UID, certificate serial and token serial, so
            // every check made on it matches.
            string mahuy = Service.AddCode(token.Uid, token.CertSerial, token.Serial);
            var screen = new HuyChungThuSo();

            Assert.Equal(new[] { "Hủy chứng thư số thành công." }, Revoke(screen, mahuy));
            Assert.Equal("4", (string)Service.Code(mahuy)["baohuy_trangthai"]);
            var row = (ObjInfoCertificate)Ui.Get<BindingSource>(screen, "objInfoCertificateBindingSource")[0];
            Assert.Equal(token.CertSerial, row.serialNumber);
            Assert.Matches(@"^\d\d/\d\d/\d{4}$", row.certNgayBD);
            Assert.Matches(@"^\d\d/\d\d/\d{4}$", row.certNgayKT);
            Assert.Equal("Đã xóa", row.statusInstall);
            List<string> messages;
            TokenTests.EnterPin(Token.Pin, out messages);
            Assert.Equal(new[] { "Không tìm thấy chứng thư số trong USB token." }, messages);
        }

        [Theory]
        [InlineData("", "Chưa nhập mã hủy")]
        [InlineData("unknown", Unknown)]
        [InlineData("expired", "Hủy chứng thư số thất bại. Mã hủy hết hiệu lực.")]
        [InlineData("mismatched", "Hủy chứng thư số thất bại. Mã hủy không tương ứng với thông tin chứng thư trong token.")]
        public void RevokeTellsWhyACodeIsRefused(string code, string message)
        {
            // A past expiry date makes an expired code, and a different UID makes a code that does
            // not match the certificate on the token.
            if (code == "expired")
                code = Service.AddCode(token.Uid, token.CertSerial, token.Serial, "2020-01-01");
            else if (code == "mismatched")
                code = Service.AddCode("MST:0109999999", token.CertSerial, token.Serial);

            Assert.Equal(new[] { message }, Revoke(new HuyChungThuSo(), code));
        }

        [Fact]
        public void AnExpiredSessionIsRenewedAndTheCheckRetried()
        {
            // The service refuses this session token; the revoke must still reach the code check
            // and replace the cached token.
            Services._token = new ObjToken { status = 200, token = "expired" };

            Assert.Equal(new[] { Unknown }, Revoke(new HuyChungThuSo(), "unknown"));
            Assert.NotEqual("expired", Services._token.token);
        }
    }
}
