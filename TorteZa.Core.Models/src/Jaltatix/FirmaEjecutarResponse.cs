namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class FirmaEjecutarResponse
    {
        public string RedirectUrl { get; set; }
        public string FirmaToken { get; set; }
        public string OperacionId { get; set; }
        public string ErrorText { get; set; }
        public string ErrorCode { get; set; }
        public bool SegundoFactor { get; set; }
        public FirmaIniciarResponse FirmaIniciarResponse { get; set; }
    }
}
