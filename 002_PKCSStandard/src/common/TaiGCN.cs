namespace PKCS_Standard.common
{
    /// <summary>
    /// The request for the electronic certificate: the identifier and its security string.
    /// </summary>
    public class TaiGCN
    {
        public string taikhoan { get; set; }
        public string chuoibaomat { get; set; }
    }
}
