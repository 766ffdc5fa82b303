/*
 * Describes a stored phone entry: principal flag, type as text and its integer index.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class DatosTelefonoDto
    {
        public bool EsPrincipal { get; set; }

        public string Tipo { get; set; }

        public int Indice { get; set; }
    }
}
