using System;
using System.Windows.Forms;

namespace PKCS_Standard
{
    /// <summary>
    /// The main window: the revoke screen and the download screen, one at a time in one panel.
    /// </summary>
    public partial class frm_Main : Form
    {
        public frm_Main()
        {
            InitializeComponent();
            ShowScreen(HuyChungThuSo.Instance);
        }

        private void ShowScreen(UserControl screen)
        {
            pn_content.Controls.Clear();
            screen.Dock = DockStyle.Fill;
            pn_content.Controls.Add(screen);
        }

        private void btn_huyCTS_Click(object sender, EventArgs e)
        {
            ShowScreen(HuyChungThuSo.Instance);
        }

        private void btn_taiGCN_Click(object sender, EventArgs e)
        {
            ShowScreen(TaiGCNDienTu.Instance);
        }
    }
}
