/*
 * Holds the plain data types the program passes around: MessageError pairs numeric result codes
 * with the Vietnamese text shown for them, and the Obj classes are property bags for requests,
 * results, token details and a generic response wrapper. None of them has logic, so callers fill
 * and read the properties directly. Apart from the int status fields, every date, serial and state
 * is kept as a string, so any parsing or formatting is left to callers.
 */
using PKCS_Standard;

namespace PKCS_Standard
{
    /// <summary>
    /// Codes and messages are instance fields rather than constants, so a MessageError object must
    /// be created to read them, and any field can be reassigned. The CHECKINFO and
    /// CREATE_CERTIFICATE groups reuse the values 2, 3 and 4, so a code only selects its message
    /// once the caller knows which operation returned it; for example, 2 maps to
    /// ERROR_CHECKINFO_2_MSG after a check but to ERROR_CREATE_CERTIFICATE_2_MSG after a create.
    /// </summary>
    public class MessageError
    {
        /// <summary>
        /// The login codes 422 and 500 to 502 lie outside the 2 to 7 range of the other groups, so
        /// they never collide with them.
        /// </summary>
        public int ERROR_LOGIN_VERTICATION = 422;
        public int ERROR_LOGIN_CREATE_VERTICATION = 500;
        public int ERROR_LOGIN_FAIL_SERVER = 501;
        public int ERROR_LOGIN_FAIL_VERSION = 502;
        public string ERROR_LOGIN_VERTICATION_MSG = "Lỗi trong quá trình xác thực.";
        public string ERROR_LOGIN_CREATE_VERTICATION_MSG = "Lỗi trong quá trình khởi tạo xác thực.";
        public string ERROR_LOGIN_FAIL_SERVER_MSG = "Lỗi kết nối tới server.";
        /// <summary>
        /// The embedded \r\n splits this and similar messages onto two lines when they are shown in
        /// a Windows dialog.
        /// </summary>
        public string ERROR_LOGIN_FAIL_VERSION_MSG = "Kết nối thất bại.\r\nVui lòng nâng cấp phiên bản mới nhất ";

        public int ERROR_CHECKINFO_2 = 2;
        public int ERROR_CHECKINFO_3 = 3;
        public int ERROR_CHECKINFO_4 = 4;
        public int ERROR_CHECKINFO_5 = 5;
        public int ERROR_CHECKINFO_6 = 6;
        public int ERROR_CHECKINFO_7 = 7;
        public string ERROR_CHECKINFO_2_MSG = "Đã tồn tại chứng thư số khác trong USB token.";
        public string ERROR_CHECKINFO_3_MSG = "Không tìm thấy định danh.\r\nVui lòng kiểm tra lại.";
        public string ERROR_CHECKINFO_4_MSG = "Mã bảo mật không chính xác.\r\nVui lòng kiểm tra lại.";
        public string ERROR_CHECKINFO_5_MSG = "Trạng thái của định danh không cho phép gen.";
        public string ERROR_CHECKINFO_6_MSG = "Không tìm thấy trạng thái định danh.";
        public string ERROR_CHECKINFO_7_MSG = "Yêu cầu tạo mới chứng thư số chưa được phê duyệt.\r\nKiểm tra yêu cầu trên hệ thống bán hàng.";

        public int ERROR_CREATE_CERTIFICATE_2 = 2;
        public int ERROR_CREATE_CERTIFICATE_3 = 3;
        public int ERROR_CREATE_CERTIFICATE_4 = 4;
        public string ERROR_CREATE_CERTIFICATE_2_MSG = "Chứng thư số cho định danh đã tồn tại.\r\nLiên hệ nhà cung cấp";
        public string ERROR_CREATE_CERTIFICATE_3_MSG = "Định danh không tồn tại, hoặc đang trong quá trình phê duyệt.";
        public string ERROR_CREATE_CERTIFICATE_4_MSG = "Tạo chứng thư số thất bại.";

    }
    /// <summary>
    /// Only status is numeric; the certificate and service dates, the base64 certificate, the
    /// PKCS#10 text and the PIN are all carried as strings.
    /// </summary>
    public class ObjInfoCertificate
    {
        public int status { get; set; }
        public string maToken { get; set; }
        public string serialNumber { get; set; }
        public string certNgayBD { get; set; }
        public string certNgayKT { get; set; }
        public string maDichVu { get; set; }
        public string dvNgayBD { get; set; }
        public string dvNgayKT { get; set; }
        public string pkcs10 { get; set; }
        public string base64Cert { get; set; }
        public string maPIN { get; set; }
        public string statusCert { get; set; }
        public string statusInstall { get; set; }
    }
    public class ObjToken
    {
        public int status { get; set; }
        public string token { get; set; }
    }
    public class ObjKetquaTM
    {
        public string khachhang_uid { get; set; }
        public string cert_serial { get; set; }
        public string cert_batdau { get; set; }
        public string cert_ketthuc { get; set; }
        public string dichvu_magoi { get; set; }
        public string dichvu_batdau { get; set; }
        public string dichvu_ketthuc { get; set; }
        public string trangthai { get; set; }
        public string error { get; set; }
        public string cert_subjectdn { get; set; }
        public string token_serial { get; set; }

    }

    public class ObjKiemtraTT
    {
        public string khachhang_uid { get; set; }
        public string khachhang_matkhau { get; set; }
        public string khachhang_ngaunhien { get; set; }
        public string token_serial { get; set; }
        public string loaigoi { get; set; }
    }

    /// <summary>
    /// Has the same customer, token and package fields as ObjKiemtraTT plus pkcs10request and ckid,
    /// so a create request can reuse the values already sent for the check.
    /// </summary>
    public class ObjTaoCTS
    {
        public string khachhang_uid { get; set; }
        public string khachhang_matkhau { get; set; }
        public string token_serial { get; set; }
        public string pkcs10request { get; set; }
        public string khachhang_ngaunhien { get; set; }
        public string loaigoi { get; set; }
        public string ckid { get; set; }
    }

    public class ObjYCBaoHuy
    {
        public string khachhang_ten { get; set; }
        public string khachhang_uid { get; set; }
        public string cert_serial { get; set; }
        public string cert_batdau { get; set; }
        public string cert_ketthuc { get; set; }
        public string dichvu_magoi { get; set; }
        public string dichvu_batdau { get; set; }
        public string dichvu_ketthuc { get; set; }
        public string token_serial { get; set; }
        public string yeucau_nguoigui { get; set; }
        public string yeucau_sdtgui { get; set; }
        public string yeucau_emailgui { get; set; }
        public string ngaytao { get; set; }
        public string mabaomat { get; set; }
    }

    /// <summary>
    /// Repeats the four identifying fields of ObjCheckHuyCTS and adds baohuy_trangthai and error.
    /// </summary>
    public class ObjKetquaHuyCTS
    {
        public string mahuy { get; set; }
        public string khachhang_uid { get; set; }
        public string cert_serial { get; set; }
        public string token_serial { get; set; }
        public string baohuy_trangthai { get; set; }
        public string error { get; set; }
    }
    public class ObjCheckHuyCTS
    {
        public string mahuy { get; set; }
        public string khachhang_uid { get; set; }
        public string cert_serial { get; set; }
        public string token_serial { get; set; }
    }
    /// <summary>
    /// data is a string, so any structured payload arrives as text and stays that way until the
    /// caller converts it.
    /// </summary>
    public class ObjRespone
    {
        public int status { get; set; }
        public string data { get; set; }
        public string error { get; set; }
    }
}
