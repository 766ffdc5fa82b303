/*
 * Card reference for transfers: a PAN and a name. It shares its name with Tarjetas.Tarjeta, so
 * code using both namespaces must qualify it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class Tarjeta
    {
        public string Pan { get; set; }
        public string Nombre { get; set; }
    }
}
