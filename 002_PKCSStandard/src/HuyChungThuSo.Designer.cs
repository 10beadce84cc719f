namespace PKCS_Standard
{
    partial class HuyChungThuSo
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtgv_infocert = new System.Windows.Forms.DataGridView();
            this.txt_mahuy = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_removeCert = new System.Windows.Forms.Button();
            this.serialNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.certNgayBDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.certNgayKTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maTokenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maDichVuDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dvNgayBDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dvNgayKTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pkcs10DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.base64CertDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maPINDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusCertDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusInstallDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objInfoCertificateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv_infocert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objInfoCertificateBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(231, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "HỦY CHỨNG THƯ SỐ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtgv_infocert);
            this.groupBox1.Controls.Add(this.txt_mahuy);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(38, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 220);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Thông tin";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(155, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(304, 24);
            this.label3.TabIndex = 22;
            this.label3.Text = "(Kết nối USB token trước khi chọn \"Hủy chứng thư số\")";
            // 
            // dtgv_infocert
            // 
            this.dtgv_infocert.AllowUserToAddRows = false;
            this.dtgv_infocert.AutoGenerateColumns = false;
            this.dtgv_infocert.BackgroundColor = System.Drawing.Color.White;
            this.dtgv_infocert.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgv_infocert.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serialNumberDataGridViewTextBoxColumn,
            this.certNgayBDDataGridViewTextBoxColumn,
            this.certNgayKTDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.maTokenDataGridViewTextBoxColumn,
            this.maDichVuDataGridViewTextBoxColumn,
            this.dvNgayBDDataGridViewTextBoxColumn,
            this.dvNgayKTDataGridViewTextBoxColumn,
            this.pkcs10DataGridViewTextBoxColumn,
            this.base64CertDataGridViewTextBoxColumn,
            this.maPINDataGridViewTextBoxColumn,
            this.statusCertDataGridViewTextBoxColumn,
            this.statusInstallDataGridViewTextBoxColumn});
            this.dtgv_infocert.DataSource = this.objInfoCertificateBindingSource;
            this.dtgv_infocert.Location = new System.Drawing.Point(21, 111);
            this.dtgv_infocert.Name = "dtgv_infocert";
            this.dtgv_infocert.Size = new System.Drawing.Size(544, 48);
            this.dtgv_infocert.TabIndex = 2;
            // 
            // txt_mahuy
            // 
            this.txt_mahuy.Location = new System.Drawing.Point(185, 35);
            this.txt_mahuy.Name = "txt_mahuy";
            this.txt_mahuy.Size = new System.Drawing.Size(203, 20);
            this.txt_mahuy.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(137, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Mã hủy";
            // 
            // btn_removeCert
            // 
            this.btn_removeCert.Location = new System.Drawing.Point(246, 280);
            this.btn_removeCert.Name = "btn_removeCert";
            this.btn_removeCert.Size = new System.Drawing.Size(166, 28);
            this.btn_removeCert.TabIndex = 33;
            this.btn_removeCert.Text = "Hủy chứng thư số";
            this.btn_removeCert.UseVisualStyleBackColor = true;
            this.btn_removeCert.Click += new System.EventHandler(this.btn_removeCert_Click);
            // 
            // serialNumberDataGridViewTextBoxColumn
            // 
            this.serialNumberDataGridViewTextBoxColumn.DataPropertyName = "serialNumber";
            this.serialNumberDataGridViewTextBoxColumn.HeaderText = "Serial number";
            this.serialNumberDataGridViewTextBoxColumn.Name = "serialNumberDataGridViewTextBoxColumn";
            this.serialNumberDataGridViewTextBoxColumn.Width = 200;
            // 
            // certNgayBDDataGridViewTextBoxColumn
            // 
            this.certNgayBDDataGridViewTextBoxColumn.DataPropertyName = "certNgayBD";
            this.certNgayBDDataGridViewTextBoxColumn.HeaderText = "Ngày bắt đầu";
            this.certNgayBDDataGridViewTextBoxColumn.Name = "certNgayBDDataGridViewTextBoxColumn";
            // 
            // certNgayKTDataGridViewTextBoxColumn
            // 
            this.certNgayKTDataGridViewTextBoxColumn.DataPropertyName = "certNgayKT";
            this.certNgayKTDataGridViewTextBoxColumn.HeaderText = "Ngày kết thúc";
            this.certNgayKTDataGridViewTextBoxColumn.Name = "certNgayKTDataGridViewTextBoxColumn";
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.Visible = false;
            // 
            // maTokenDataGridViewTextBoxColumn
            // 
            this.maTokenDataGridViewTextBoxColumn.DataPropertyName = "maToken";
            this.maTokenDataGridViewTextBoxColumn.HeaderText = "maToken";
            this.maTokenDataGridViewTextBoxColumn.Name = "maTokenDataGridViewTextBoxColumn";
            this.maTokenDataGridViewTextBoxColumn.Visible = false;
            // 
            // maDichVuDataGridViewTextBoxColumn
            // 
            this.maDichVuDataGridViewTextBoxColumn.DataPropertyName = "maDichVu";
            this.maDichVuDataGridViewTextBoxColumn.HeaderText = "maDichVu";
            this.maDichVuDataGridViewTextBoxColumn.Name = "maDichVuDataGridViewTextBoxColumn";
            this.maDichVuDataGridViewTextBoxColumn.Visible = false;
            // 
            // dvNgayBDDataGridViewTextBoxColumn
            // 
            this.dvNgayBDDataGridViewTextBoxColumn.DataPropertyName = "dvNgayBD";
            this.dvNgayBDDataGridViewTextBoxColumn.HeaderText = "dvNgayBD";
            this.dvNgayBDDataGridViewTextBoxColumn.Name = "dvNgayBDDataGridViewTextBoxColumn";
            this.dvNgayBDDataGridViewTextBoxColumn.Visible = false;
            // 
            // dvNgayKTDataGridViewTextBoxColumn
            // 
            this.dvNgayKTDataGridViewTextBoxColumn.DataPropertyName = "dvNgayKT";
            this.dvNgayKTDataGridViewTextBoxColumn.HeaderText = "dvNgayKT";
            this.dvNgayKTDataGridViewTextBoxColumn.Name = "dvNgayKTDataGridViewTextBoxColumn";
            this.dvNgayKTDataGridViewTextBoxColumn.Visible = false;
            // 
            // pkcs10DataGridViewTextBoxColumn
            // 
            this.pkcs10DataGridViewTextBoxColumn.DataPropertyName = "pkcs10";
            this.pkcs10DataGridViewTextBoxColumn.HeaderText = "pkcs10";
            this.pkcs10DataGridViewTextBoxColumn.Name = "pkcs10DataGridViewTextBoxColumn";
            this.pkcs10DataGridViewTextBoxColumn.Visible = false;
            // 
            // base64CertDataGridViewTextBoxColumn
            // 
            this.base64CertDataGridViewTextBoxColumn.DataPropertyName = "base64Cert";
            this.base64CertDataGridViewTextBoxColumn.HeaderText = "base64Cert";
            this.base64CertDataGridViewTextBoxColumn.Name = "base64CertDataGridViewTextBoxColumn";
            this.base64CertDataGridViewTextBoxColumn.Visible = false;
            // 
            // maPINDataGridViewTextBoxColumn
            // 
            this.maPINDataGridViewTextBoxColumn.DataPropertyName = "maPIN";
            this.maPINDataGridViewTextBoxColumn.HeaderText = "maPIN";
            this.maPINDataGridViewTextBoxColumn.Name = "maPINDataGridViewTextBoxColumn";
            this.maPINDataGridViewTextBoxColumn.Visible = false;
            // 
            // statusCertDataGridViewTextBoxColumn
            // 
            this.statusCertDataGridViewTextBoxColumn.DataPropertyName = "statusCert";
            this.statusCertDataGridViewTextBoxColumn.HeaderText = "statusCert";
            this.statusCertDataGridViewTextBoxColumn.Name = "statusCertDataGridViewTextBoxColumn";
            this.statusCertDataGridViewTextBoxColumn.Visible = false;
            // 
            // statusInstallDataGridViewTextBoxColumn
            // 
            this.statusInstallDataGridViewTextBoxColumn.DataPropertyName = "statusInstall";
            this.statusInstallDataGridViewTextBoxColumn.HeaderText = "Trạng thái";
            this.statusInstallDataGridViewTextBoxColumn.Name = "statusInstallDataGridViewTextBoxColumn";
            // 
            // objInfoCertificateBindingSource
            // 
            this.objInfoCertificateBindingSource.DataSource = typeof(ObjInfoCertificate);
            // 
            // HuyChungThuSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_removeCert);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "HuyChungThuSo";
            this.Size = new System.Drawing.Size(658, 324);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv_infocert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objInfoCertificateBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_mahuy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dtgv_infocert;
        private System.Windows.Forms.Button btn_removeCert;
        private System.Windows.Forms.BindingSource objInfoCertificateBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn certNgayBDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn certNgayKTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maTokenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maDichVuDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dvNgayBDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dvNgayKTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkcs10DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn base64CertDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maPINDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusCertDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusInstallDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label3;
    }
}
