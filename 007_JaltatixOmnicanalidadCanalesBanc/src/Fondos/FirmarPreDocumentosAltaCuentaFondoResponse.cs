namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class FirmarPreDocumentosAltaCuentaFondoResponse
    {
        public bool Rejected { get; set; }
        public string RejectedMessage { get; set; }
    }
}
