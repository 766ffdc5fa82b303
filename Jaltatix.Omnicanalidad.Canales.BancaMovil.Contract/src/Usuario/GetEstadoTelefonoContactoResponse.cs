/*
 * Reports a contact phone's data and which TipoOperacionTelefono applies, with inherited rejection
 * fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetEstadoTelefonoContactoResponse : BaseApiResponse
    {
        public DatosTelefonoDto DatosTelefono { get; set; }
        public TipoOperacionTelefono TipoOperacion { get; set; }
    }
}
