namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Hidden fields of the signing form that the next step posts back, and where it posts them.
    /// </summary>
    public class InputsFirma
    {
        public string InputData { get; set; }
        public string InputRequestVerificationToken { get; set; }
        public string InputReturnUrl { get; set; }
        public string UrlFirma { get; set; }
    }
}
