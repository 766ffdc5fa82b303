/*
 * Returns a DatosUsuario record, though the property is named DatosContacto.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetDatosUsuarioResponse
    {
        public DatosUsuario DatosContacto { get; set; }
    }
}
