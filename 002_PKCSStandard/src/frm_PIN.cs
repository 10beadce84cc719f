/*
 * Asks for the token PIN and, on OK, reads the token's certificate through
 * Pkcs11Admin.fPkcsReadCert, showing a separate warning for each failure status while the dialog
 * stays open for another try. Only on SUCCESS are the token serial, the base64 certificate and the
 * PIN copied into InfoCertificate and the dialog closed with DialogResult.OK; Cancel closes it
 * with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using net.Pkcs11Admin;

namespace PKCS_Standard
{
    /// <summary>
    /// The token PIN dialog. OK logs into the token with the PIN and reads its certificate into
    /// InfoCertificate; status stays 0 until that succeeds.
    /// </summary>
    public partial class frm_PIN : Form
    {
        public ObjInfoCertificate InfoCertificate { get; set; }

        public frm_PIN(string maToken, int status, int slot, string serialNumber, int chucNang)
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string maToken;
            string base64Cert;
            int status = Pkcs11Admin.Instance.fPkcsReadCert(txt_PIN.Text, out maToken, out base64Cert);
            // The checks run in this order, so any status that is not SUCCESS, PIN_INCORRECT or
            // NO_TOKEN, such as NO_CERTIFICATE, gets the third message; DialogResult is left unset
            // on every failure, so the form stays open.
            if (status == Pkcs11Admin.PIN_INCORRECT)
                MessageBox.Show("Mã PIN không đúng.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (status == Pkcs11Admin.NO_TOKEN)
                MessageBox.Show("Không tìm thấy USB token.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (status != Pkcs11Admin.SUCCESS)
                MessageBox.Show("Không tìm thấy chứng thư số trong USB token.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                InfoCertificate.status = status;
                InfoCertificate.maToken = maToken;
                InfoCertificate.base64Cert = base64Cert;
                InfoCertificate.maPIN = txt_PIN.Text;
                DialogResult = DialogResult.OK;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
