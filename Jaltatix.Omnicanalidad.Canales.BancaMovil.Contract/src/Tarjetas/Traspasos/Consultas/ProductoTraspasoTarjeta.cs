/*
 * A transfer product reference, as a number and a display name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas
{
    public class ProductoTraspasoTarjeta
    {
        public string Numero { get; set; }
        public string Nombre { get; set; }
    }
}
