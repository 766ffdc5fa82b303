/*
 * Pre-contract document bytes with their name; it does not derive from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class ObtenerPreContratoAltaCuentaConTuCasaResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Documento { get; set; }
    }
}
