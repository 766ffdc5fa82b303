/*
 * Wraps a DatosContacto record for the extended contact data call.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetDatosContactoExtendidosResponse
    {
        public DatosContacto DatosContacto { get; set; }
    }
}
