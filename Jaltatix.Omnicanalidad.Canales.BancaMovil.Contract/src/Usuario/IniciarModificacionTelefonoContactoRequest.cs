/*
 * Starts changing a contact phone, with the same fields as IniciarAltaTelefonoContactoRequest plus
 * an integer IndicadorTelefono.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class IniciarModificacionTelefonoContactoRequest
    {
        public string NumeroTelefono { get; set; }
        public int IndicadorTelefono { get; set; }
        public bool EsPrincipal { get; set; }
        public TipoTelefono TipoTelefono { get; set; }
        public string NombreCreador { get; set; }
    }
}
