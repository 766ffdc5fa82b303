namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// A document of a fund and where to download it.
    /// </summary>
    public class FondosDocumentos
    {
        public string Nombre { get; set; }
        public string Url { get; set; }
    }
}
