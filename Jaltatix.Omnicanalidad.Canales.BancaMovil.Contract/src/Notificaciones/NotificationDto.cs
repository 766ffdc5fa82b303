/*
 * Pairs a TipoIdentificador with a list of ProductoValor entries, each tying a product id to a
 * decimal value.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class NotificationDto
    {
        public TipoIdentificador Identificador { get; set; }
        public List<ProductoValor> Valores { get; set; }
    }

    public class ProductoValor
    {
        public string IdProducto { get; set; }
        public decimal Valor { get; set; }
    }
}
