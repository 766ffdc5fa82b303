/*
 * Returns the transfer order document as bytes with its name, plus the BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class ObtenerOrdenDocumentoTraspasoExternoFondoResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Documento { get; set; }
    }
}
