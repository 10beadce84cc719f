namespace PKCS_Standard
{
    partial class frm_Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_huyCTS = new System.Windows.Forms.Button();
            this.btn_taiGCN = new System.Windows.Forms.Button();
            this.pn_content = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btn_huyCTS
            // 
            this.btn_huyCTS.Location = new System.Drawing.Point(12, 12);
            this.btn_huyCTS.Name = "btn_huyCTS";
            this.btn_huyCTS.Size = new System.Drawing.Size(166, 28);
            this.btn_huyCTS.TabIndex = 0;
            this.btn_huyCTS.Text = "Hủy chứng thư số";
            this.btn_huyCTS.UseVisualStyleBackColor = true;
            this.btn_huyCTS.Click += new System.EventHandler(this.btn_huyCTS_Click);
            // 
            // btn_taiGCN
            // 
            this.btn_taiGCN.Location = new System.Drawing.Point(184, 12);
            this.btn_taiGCN.Name = "btn_taiGCN";
            this.btn_taiGCN.Size = new System.Drawing.Size(200, 28);
            this.btn_taiGCN.TabIndex = 1;
            this.btn_taiGCN.Text = "Tải giấy chứng nhận điện tử";
            this.btn_taiGCN.UseVisualStyleBackColor = true;
            this.btn_taiGCN.Click += new System.EventHandler(this.btn_taiGCN_Click);
            // 
            // pn_content
            // 
            this.pn_content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pn_content.BackColor = System.Drawing.Color.White;
            this.pn_content.Location = new System.Drawing.Point(0, 50);
            this.pn_content.Name = "pn_content";
            this.pn_content.Size = new System.Drawing.Size(660, 330);
            this.pn_content.TabIndex = 2;
            // 
            // frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 380);
            this.Controls.Add(this.pn_content);
            this.Controls.Add(this.btn_taiGCN);
            this.Controls.Add(this.btn_huyCTS);
            this.Name = "frm_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PKCS Standard";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_huyCTS;
        private System.Windows.Forms.Button btn_taiGCN;
        private System.Windows.Forms.Panel pn_content;
    }
}
