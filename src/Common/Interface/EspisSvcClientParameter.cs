using Common.Model;

namespace Common.Interface
{
    /// <summary>
    /// The connection to the records service: address, sign-in kind and credentials.
    /// </summary>
    public class EspisSvcClientParameter
    {
        public string Url { get; set; }
        public EnumTypAutentizace TypAutentizace { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool AlwaysTrustServerCert { get; set; }
    }
}
