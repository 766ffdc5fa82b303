/*
 * Starts adding a contact phone: number, principal flag, TipoTelefono and the creator's name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class IniciarAltaTelefonoContactoRequest
    {
        public string NumeroTelefono { get; set; }
        public bool EsPrincipal { get; set; }
        public TipoTelefono TipoTelefono { get; set; }
        public string NombreCreador { get; set; }
    }
}
