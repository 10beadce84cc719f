/*
 * Lets a user download an electronic certificate as a PDF after entering an identifier, a security
 * string and a five-digit captcha that is drawn locally. btn_bot_Click checks the form with
 * InvalidForm, gets a token from Services.loginAPI, and posts the identifier and security string
 * through taigiaychungnhanAPI. It then decodes the base64 data in the response and writes it to a
 * file chosen in a save dialog. The expected captcha lives in the character field, which
 * LoadCaptcha sets and InvalidForm reads, and every submit attempt ends by drawing a new one.
 * Numeric status codes from the login and the download are turned into message-box text.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using log4net;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Extensions;
using WaitWnd;

namespace PKCS_Standard
{
    public class TaiGCNDienTu : UserControl
    {
        protected static readonly ILog log = LogManager.GetLogger(typeof(Program));
        private WaitWndFun waitForm = new WaitWndFun();
        /// <summary>
        /// The captcha text the user must type. It is empty until the Load handler first calls
        /// LoadCaptcha, and it is replaced on every refresh and after every submit.
        /// </summary>
        private string character = string.Empty;
        private static TaiGCNDienTu _instance;
        private static MessageError msgError = new MessageError();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_captcha;
        private System.Windows.Forms.PictureBox pic_captcha;
        private System.Windows.Forms.Label lb_ghichu;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btn_refreshcap;
        private System.Windows.Forms.Panel pn_mid;
        private System.Windows.Forms.Button btn_bot;
        private System.Windows.Forms.TextBox txt_dinhdanh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_chuoibaomat;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private Label label3;
        private Label label4;
        private Label label8;

        /// <summary>
        /// Returns one shared control, creating it on first read and reusing it afterwards. The
        /// constructor is public, so other instances can still be made directly.
        /// </summary>
        public static TaiGCNDienTu Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new TaiGCNDienTu();
                return _instance;
            }
        }

        /// <summary>
        /// Builds a string of length characters, each a digit picked by a new Random. For example,
        /// 5 gives something like "40917". A length of 0 gives an empty string, and a negative
        /// length makes the StringBuilder constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public static string GenerateCoupon(int length)
        {
            var random = new Random();
            const string chars = "0123456789";
            var coupon = new StringBuilder(length);
            for (var i = 0; i < length; i++)
            {
                coupon.Append(chars[random.Next(chars.Length)]);
            }
            return coupon.ToString();
        }

        /// <summary>
        /// Draws the new digits in bold 24-pixel green Arial on a bitmap the size of the picture
        /// box, so anything past its width is clipped.
        /// </summary>
        private void LoadCaptcha()
        {
            this.character = GenerateCoupon(5);
            Bitmap bmp = new Bitmap(pic_captcha.Width, pic_captcha.Height);
            using (Font font = new Font("Arial", 24, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Graphics gfx = Graphics.FromImage(bmp))
                gfx.DrawString(this.character, font, Brushes.Green, new Point(0, 0));
            // The previous bitmap is disposed before the swap so that each refresh does not leave
            // an image holding GDI resources. The new bitmap stays undisposed because the box
            // keeps showing it until the next call.
            pic_captcha.Image?.Dispose();
            pic_captcha.Image = bmp;

            txt_captcha.Clear();
            txt_captcha.Focus();
        }

        public TaiGCNDienTu()
        {
            InitializeComponent();
        }

        private void TaiGCNDienTu_Load(object sender, EventArgs e)
        {
            // Draws the first captcha when the control loads, so character is filled before a
            // submit can compare against it.
            LoadCaptcha();
            this.txt_dinhdanh.Focus();
        }

        /// <summary>
        /// Returns true when the form is valid, despite the name. It collects every failed check
        /// into message, one line each, so the user sees all problems at once.
        /// </summary>
        private bool InvalidForm(ref string message)
        {
            #region Validate Form
            bool Validated = true;
            message = "";
            // Together these two tests reject null, empty and whitespace-only input.
            if (string.IsNullOrEmpty(this.txt_captcha.Text) || this.txt_captcha.Text.Trim() == "")
            {
                Validated = false;
                message += "Mã captcha không được để trống\r\n";
            }
            else if (this.txt_captcha.Text != character)
            {
                // The comparison is exact, so an input of " 12345" against "12345" passes the
                // blank check but fails here.
                Validated = false;
                message += "Nhập sai mã captcha\r\n";
            }

            if (string.IsNullOrEmpty(this.txt_dinhdanh.Text) || this.txt_dinhdanh.Text.Trim() == "")
            {
                Validated = false;
                message += "Định danh không được để trống\r\n";
            }
            else if (!this.txt_dinhdanh.Text.Replace(" ", "").ToUpper().StartsWith("OID") && !this.txt_dinhdanh.Text.Replace(" ", "").ToUpper().StartsWith("PID") && !this.txt_dinhdanh.Text.Replace(" ", "").ToUpper().StartsWith("SID"))
            {
                // The identifier is tested after removing spaces and upper-casing it, so "oid
                // 0123" becomes "OID0123" and is accepted. Only the OID, PID and SID prefixes
                // pass.
                Validated = false;
                message += "Định danh không đúng định dạng\r\n";
            }

            if (string.IsNullOrEmpty(this.txt_chuoibaomat.Text) || this.txt_chuoibaomat.Text.Trim() == "")
            {
                Validated = false;
                message += "Mã bảo mật không được để trống\r\n";
            }
            #endregion
            return Validated;
        }

        /// <summary>
        /// Reads the "722UCM" app setting from this executable's config file and runs it through
        /// securityProvider to get the base URL. It then posts the serialized request to the
        /// taigiaychungnhan endpoint and deserializes the reply into ObjRespone.
        /// </summary>
        public ObjRespone taigiaychungnhanAPI(string token, PKCS_Standard.common.TaiGCN obj_Request)
        {
            ObjRespone objRespone = new ObjRespone();
            try
            {
                Security security = new Security();
                System.Configuration.Configuration _Config = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
                string APIURI = security.securityProvider(_Config.AppSettings.Settings["722UCM"].Value);
                // Concatenation turns a null token into an empty string, so the ?? applies to a
                // string that is never null.
                RestClient client = new RestClient(APIURI + "taigiaychungnhan?token=" + token ?? "");
                string JsonBody = Newtonsoft.Json.JsonConvert.SerializeObject(obj_Request);
                RestRequest request = new RestRequest(Method.POST);
                request.AddHeader("Cache-Control", "no-cache");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "multipart/form-data");

                // The JSON goes out as the raw request body. In this RestSharp call, the parameter
                // name "text/json" serves as the body's content type.
                request.AddParameter("text/json", JsonBody, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);
                var deserialize = new JsonDeserializer();
                objRespone = deserialize.Deserialize<ObjRespone>(response);
            }
            catch (Exception)
            {
                // Any exception lands here, including a missing setting, a network failure or a
                // reply that cannot be deserialized. Status 5 is the code btn_bot_Click reports as
                // a plain download failure.
                objRespone.status = 5;
            }
            return objRespone;
        }

        /// <summary>
        /// Clears only the captcha input, so the identifier and security string stay filled for a
        /// retry.
        /// </summary>
        private void refreshForm()
        {
            this.txt_captcha.Clear();
            this.txt_dinhdanh.Focus();
        }

        private void btn_refreshcap_Click(object sender, EventArgs e)
        {
            LoadCaptcha();
        }

        /// <summary>
        /// Runs the whole download in order: validate, log in, call the API, save the file. Every
        /// path, including the early returns, ends in the finally block.
        /// </summary>
        private void btn_bot_Click(object sender, EventArgs e)
        {
            try
            {
                #region Validate Form
                var message = "";
                if (!InvalidForm(ref message))
                {
                    MessageBox.Show(message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion
                #region Login
                string token = string.Empty;
                ObjToken tokenObj = Services.loginAPI();
                // Each of the four known login error codes clears both the local token and the
                // shared Services._token and picks a message. The version error adds the text the
                // server put in the token field.
                if (tokenObj.status == msgError.ERROR_LOGIN_VERTICATION)
                {
                    token = null;
                    Services._token = null;
                    message = msgError.ERROR_LOGIN_VERTICATION_MSG;

                }
                else if (tokenObj.status == msgError.ERROR_LOGIN_CREATE_VERTICATION)
                {
                    token = null;
                    Services._token = null;
                    message = msgError.ERROR_LOGIN_CREATE_VERTICATION_MSG;
                }

                else if (tokenObj.status == msgError.ERROR_LOGIN_FAIL_SERVER)
                {
                    token = null;
                    Services._token = null;
                    message = msgError.ERROR_LOGIN_FAIL_SERVER_MSG;
                }
                else if (tokenObj.status == msgError.ERROR_LOGIN_FAIL_VERSION)
                {
                    token = null; Services._token = null;
                    message = msgError.ERROR_LOGIN_FAIL_VERSION_MSG + tokenObj.token;
                }
                else
                    token = tokenObj.token;
                #endregion
                // If login produced no token, the API is skipped and the message set above is
                // shown. When login returned an empty token with no error code, message is still
                // the empty string left by InvalidForm.
                if (!string.IsNullOrEmpty(token))
                {
                    // Spaces are stripped from both values before sending, matching the way
                    // InvalidForm ignores them.
                    ObjRespone obj = this.taigiaychungnhanAPI(token, new common.TaiGCN() { taikhoan = this.txt_dinhdanh.Text.Replace(" ", ""), chuoibaomat = this.txt_chuoibaomat.Text.Replace(" ", "") });
                    if (obj.status == 1 && obj.data != null && obj.data.Trim() != "")
                    {
                        // Status 1 with non-empty data counts as success, and the data holds the
                        // PDF as base64. Malformed base64 throws FormatException here, which the
                        // outer catch reports as a generic failure.
                        byte[] fileGCNDT = Convert.FromBase64String(obj.data);
                        using (SaveFileDialog sfd = new SaveFileDialog()
                        {
                            DefaultExt = "pdf",
                            Title = "Chọn nơi lưu file",
                            Filter = "pdf files (*.pdf)|*.pdf",
                            FileName = this.txt_dinhdanh.Text.Replace(" ", ""),
                            AddExtension = true,
                            RestoreDirectory = true
                        })
                        {
                            // The default file name is the space-stripped identifier, with .pdf
                            // added by AddExtension. Cancelling the dialog returns silently, with
                            // no message.
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                try
                                {
                                    var fileName = sfd.FileName;
                                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                                    {
                                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                                    }
                                    File.WriteAllBytes(fileName, fileGCNDT);
                                    message = "Tải giấy chứng nhận điện tử thành công";
                                    MessageBox.Show(message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // This return skips the error box below, but the finally block
                                    // still runs.
                                    return;
                                }
                                catch (Exception) { message = "Lưu giấy chứng nhận điện tử thất bại"; }
                            }
                            else
                                return;
                        }
                    }
                    else if (obj.status == 2)
                        message = "Định danh không tồn tại hoặc chứng thư số chưa được gen từ định danh này.Vui lòng liên hệ phòng nghiệp vụ";
                    else if (obj.status == 6)
                        message = "Mã bảo mật không đúng";
                    else if (obj.status == 3)
                        message = "Tải giấy chứng nhận điện tử thất bại.Vui lòng thử lại";
                    else if (obj.status == 4 || obj.status == 5)
                        message = "Tải giấy chứng nhận điện tử thất bại";
                    else
                    {
                        // Any status not listed above gets the same text as statuses 4 and 5.
                        message = "Tải giấy chứng nhận điện tử thất bại";
                    }
                }
                // A single error box serves login failures, API status codes and a failed file
                // write.
                MessageBox.Show(message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                // Catches exceptions thrown outside the inner save, such as from loginAPI or from
                // the base64 decode.
                MessageBox.Show("Tải giấy chứng nhận điện tử thất bại", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // LoadCaptcha runs after refreshForm, so focus ends in the captcha box and each
                // captcha allows only one attempt.
                this.refreshForm();
                LoadCaptcha();
            }
        }

        private void txt_captcha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Pressing Enter in the captcha box submits exactly as the download button does,
                // and is handled, so no line break lands in the box that the submit cleared.
                e.Handled = true;
                btn_bot_Click(new object(), new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks up the two button Click events, the captcha box KeyPress and the Load event. Tab
        /// order inside the panel runs identifier, security string, captcha, then refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.label11 = new System.Windows.Forms.Label();
            this.lb_ghichu = new System.Windows.Forms.Label();
            this.txt_captcha = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_bot = new System.Windows.Forms.Button();
            this.btn_refreshcap = new System.Windows.Forms.Button();
            this.pic_captcha = new System.Windows.Forms.PictureBox();
            this.pn_mid = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_chuoibaomat = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_dinhdanh = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_captcha)).BeginInit();
            this.pn_mid.SuspendLayout();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(67, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(10, 34);
            this.label11.TabIndex = 0;
            this.label11.Text = "*";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_ghichu
            // 
            this.lb_ghichu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lb_ghichu.ForeColor = System.Drawing.Color.Black;
            this.lb_ghichu.Location = new System.Drawing.Point(76, 153);
            this.lb_ghichu.Margin = new System.Windows.Forms.Padding(0);
            this.lb_ghichu.Name = "lb_ghichu";
            this.lb_ghichu.Size = new System.Drawing.Size(452, 26);
            this.lb_ghichu.TabIndex = 0;
            this.lb_ghichu.Text = "1. Định danh : Mã gói + mã số thuế (hoặc CMND, mã ngân sách) đã nhập trên hệ thống bán hàng.Ví dụ: OID012345678.";
            this.lb_ghichu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_captcha
            // 
            this.txt_captcha.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.25F);
            this.txt_captcha.Location = new System.Drawing.Point(325, 96);
            this.txt_captcha.Margin = new System.Windows.Forms.Padding(0);
            this.txt_captcha.Multiline = true;
            this.txt_captcha.Name = "txt_captcha";
            this.txt_captcha.Size = new System.Drawing.Size(150, 34);
            this.txt_captcha.TabIndex = 3;
            this.txt_captcha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_captcha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_captcha_KeyPress);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.Location = new System.Drawing.Point(20, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 34);
            this.label5.TabIndex = 0;
            this.label5.Text = "Captcha";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_bot
            // 
            this.btn_bot.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_bot.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_bot.FlatAppearance.BorderSize = 0;
            this.btn_bot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_bot.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_bot.ForeColor = System.Drawing.Color.White;
            this.btn_bot.Location = new System.Drawing.Point(235, 247);
            this.btn_bot.Margin = new System.Windows.Forms.Padding(0);
            this.btn_bot.Name = "btn_bot";
            this.btn_bot.Size = new System.Drawing.Size(100, 25);
            this.btn_bot.TabIndex = 5;
            this.btn_bot.Text = "Tải về";
            this.btn_bot.UseVisualStyleBackColor = false;
            this.btn_bot.Click += new System.EventHandler(this.btn_bot_Click);
            // 
            // btn_refreshcap
            // 
            this.btn_refreshcap.BackColor = System.Drawing.Color.White;
            this.btn_refreshcap.BackgroundImage = global::PKCS_Standard.Properties.Resources.images;
            this.btn_refreshcap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_refreshcap.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_refreshcap.FlatAppearance.BorderSize = 0;
            this.btn_refreshcap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_refreshcap.Location = new System.Drawing.Point(243, 93);
            this.btn_refreshcap.Name = "btn_refreshcap";
            this.btn_refreshcap.Size = new System.Drawing.Size(40, 40);
            this.btn_refreshcap.TabIndex = 4;
            this.btn_refreshcap.UseVisualStyleBackColor = false;
            this.btn_refreshcap.Click += new System.EventHandler(this.btn_refreshcap_Click);
            // 
            // pic_captcha
            // 
            this.pic_captcha.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic_captcha.Location = new System.Drawing.Point(86, 96);
            this.pic_captcha.Name = "pic_captcha";
            this.pic_captcha.Padding = new System.Windows.Forms.Padding(32, 0, 0, 0);
            this.pic_captcha.Size = new System.Drawing.Size(150, 34);
            this.pic_captcha.TabIndex = 8;
            this.pic_captcha.TabStop = false;
            // 
            // pn_mid
            // 
            this.pn_mid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pn_mid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_mid.Controls.Add(this.label8);
            this.pn_mid.Controls.Add(this.label4);
            this.pn_mid.Controls.Add(this.label3);
            this.pn_mid.Controls.Add(this.txt_chuoibaomat);
            this.pn_mid.Controls.Add(this.label7);
            this.pn_mid.Controls.Add(this.label6);
            this.pn_mid.Controls.Add(this.txt_dinhdanh);
            this.pn_mid.Controls.Add(this.label2);
            this.pn_mid.Controls.Add(this.label1);
            this.pn_mid.Controls.Add(this.pic_captcha);
            this.pn_mid.Controls.Add(this.btn_refreshcap);
            this.pn_mid.Controls.Add(this.label11);
            this.pn_mid.Controls.Add(this.lb_ghichu);
            this.pn_mid.Controls.Add(this.txt_captcha);
            this.pn_mid.Controls.Add(this.label5);
            this.pn_mid.Location = new System.Drawing.Point(20, 20);
            this.pn_mid.Name = "pn_mid";
            this.pn_mid.Size = new System.Drawing.Size(530, 210);
            this.pn_mid.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(76, 185);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(452, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "2.Mã bảo mật để tải giấy chứng nhận điện tử trùng với mã bảo mật dùng để gen chứng thư số";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.Location = new System.Drawing.Point(10, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Thông tin chứng thư số";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(10, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Hướng dẫn :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_chuoibaomat
            // 
            this.txt_chuoibaomat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_chuoibaomat.Location = new System.Drawing.Point(325, 55);
            this.txt_chuoibaomat.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.txt_chuoibaomat.Multiline = true;
            this.txt_chuoibaomat.Name = "txt_chuoibaomat";
            this.txt_chuoibaomat.Size = new System.Drawing.Size(150, 20);
            this.txt_chuoibaomat.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(315, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(10, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "*";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(252, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Mã bảo mật";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_dinhdanh
            // 
            this.txt_dinhdanh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_dinhdanh.Location = new System.Drawing.Point(86, 55);
            this.txt_dinhdanh.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.txt_dinhdanh.Multiline = true;
            this.txt_dinhdanh.Name = "txt_dinhdanh";
            this.txt_dinhdanh.Size = new System.Drawing.Size(150, 21);
            this.txt_dinhdanh.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(76, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "*";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(20, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Định danh";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TaiGCNDienTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_bot);
            this.Controls.Add(this.pn_mid);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TaiGCNDienTu";
            this.Size = new System.Drawing.Size(570, 290);
            this.Load += new System.EventHandler(this.TaiGCNDienTu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_captcha)).EndInit();
            this.pn_mid.ResumeLayout(false);
            this.pn_mid.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
