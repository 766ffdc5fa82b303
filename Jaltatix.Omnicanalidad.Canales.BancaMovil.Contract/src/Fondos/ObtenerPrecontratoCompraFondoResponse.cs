namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ObtenerPrecontratoCompraFondoResponse
    {
        public byte[] Documento { get; set; }
        public string NombreDocumento { get; set; }
    }
}
