/*
 * Merchant figure model holding an id, a name and an amount, built either empty or copied from the
 * contract PfmComercioFinanzas.
 */
namespace TorteZa.Core.Models
{
    public class ComercioFinanzas
    {
        public ComercioFinanzas()
        {
        }

        public ComercioFinanzas(global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.PfmComercioFinanzas c)
        {
            // The source Id is unwrapped through Value before it is stored in the non-nullable Id.
            this.Id = c.Id.Value;
            this.Nombre = c.Nombre;
            this.Cantidad = c.Cantidad;
        }

        public int Id { get; set; }
        public string Nombre { get; set; }
        public double Cantidad { get; set; }
    }
}
