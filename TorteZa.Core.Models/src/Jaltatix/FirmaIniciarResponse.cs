namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class FirmaIniciarResponse
    {
        public bool RequiereClaveFirma { get; set; }
        public bool RequiereClaveSms { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorText { get; set; }
        /// <summary>True when the signature could start: the answer carries no error code.</summary>
        public bool FirmaIniciarOk => string.IsNullOrEmpty(ErrorCode);
        public InputsFirma InputsFirma { get; set; }
    }
}
