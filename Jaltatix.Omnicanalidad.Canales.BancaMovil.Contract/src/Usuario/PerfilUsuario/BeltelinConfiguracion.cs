/*
 * Beltelin settings within a profile: a name and a phone string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public class BeltelinConfiguracion
    {
        public  string Nombre { get; set; }

        public  string Telefono { get; set; }
    }
}
