/*
 * Returns the phone-change receipt as raw bytes with its name, plus inherited rejection fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class ObtenerJustificanteModificacionTelefonoContactoResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }
        public string NombreJustificante { get; set; }
    }
}
