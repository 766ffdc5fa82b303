/*
 * Sender data, holding an account IBAN, a given name and two surnames; send and deposit requests
 * both use it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class DatosUsuario
    {
        public string IbanCuenta { get; set; }
        public string Nombre { get; set; }
        public string Apellido1 { get; set; }
        public string Apellido2 { get; set; }
    }
}
