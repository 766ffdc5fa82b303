/*
 * Returns the phone-addition receipt as raw bytes with its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class ObtenerJustificanteAltaTelefonoContactoResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }
        public string NombreJustificante { get; set; }
    }
}
