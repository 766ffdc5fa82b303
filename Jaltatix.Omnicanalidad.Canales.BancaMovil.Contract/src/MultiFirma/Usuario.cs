/*
 * A user offered in the filters: NIF, first name and surnames.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class Usuario
    {
        public string Nif { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
    }
}
