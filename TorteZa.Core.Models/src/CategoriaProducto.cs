/*
 * Groups products under a named, ordered category with a balance and currency, and a flag for
 * whether to show the total.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class CategoriaProducto
    {
        public int Orden { get; set; }
        public string Nombre { get; set; }
        public bool MostrarTotal { get; set; }
        public double Saldo { get; set; }
        public string Moneda { get; set; }
        public List<Producto> Productos { get; set; }
    }
}
