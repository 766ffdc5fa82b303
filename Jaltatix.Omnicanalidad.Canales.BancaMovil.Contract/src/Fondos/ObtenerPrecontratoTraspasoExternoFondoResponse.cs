/*
 * Returns the pre-contract document as bytes with its name, plus the BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class ObtenerPrecontratoTraspasoExternoFondoResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Documento { get; set; }
    }
}
