/*
 * Account reference for transfers: a Ccc string and a name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class Cuenta
    {
        public string Ccc { get; set; }
        public string Nombre { get; set; }
    }
}
