/*
 * Checks the PIN dialog against a SoftHSM2 token made afresh for each test, because xUnit builds a
 * new TokenTests instance per test and the token field is created with it. EnterPin fills the
 * dialog's private PIN box, presses OK through reflection, collects the message boxes shown, and
 * returns the certificate info the dialog filled in.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using PKCS_Standard;
using Xunit;

namespace Security.Tests
{
    public class TokenTests
    {
        /// <summary>
        /// Making the token also points SOFTHSM2_CONF at its folder, so the dialog in this test
        /// opens this token.
        /// </summary>
        readonly Token token = new Token();

        internal static ObjInfoCertificate EnterPin(string pin, out List<string> messages)
        {
            using (var frm = new frm_PIN("", 0, 0, "", 4))
            {
                frm.InfoCertificate = new ObjInfoCertificate();
                Ui.Get<TextBox>(frm, "txt_PIN").Text = pin;
                messages = Ui.Run(() => Ui.Call(frm, "btn_OK_Click", frm, EventArgs.Empty));
                // No message means the PIN was accepted and DialogResult is OK; after any message
                // it stays None.
                Assert.Equal(messages.Count == 0 ? DialogResult.OK : DialogResult.None, frm.DialogResult);
                return frm.InfoCertificate;
            }
        }

        [Fact]
        public void PinDialogReadsTheTokensCertificate()
        {
            List<string> messages;
            ObjInfoCertificate info = EnterPin(Token.Pin, out messages);

            Assert.Empty(messages);
            Assert.NotEqual(0, info.status);
            Assert.Equal(token.Serial, info.maToken);
            Assert.Equal(Token.Pin, info.maPIN);
            Assert.Equal(token.CertSerial, new X509Certificate2(Convert.FromBase64String(info.base64Cert)).SerialNumber);
        }

        [Fact]
        public void PinDialogTellsAWrongPin()
        {
            List<string> messages;
            ObjInfoCertificate info = EnterPin("000000", out messages);

            Assert.Equal(new[] { "Mã PIN không đúng." }, messages);
            Assert.Equal(0, info.status);
        }
    }
}
