/*
 * A mobile operator as a display name and code pair.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class Operadora
    {
        public string NombreOperadora { get; set; }
        public string CodigoOperadora { get; set; }
    }
}
