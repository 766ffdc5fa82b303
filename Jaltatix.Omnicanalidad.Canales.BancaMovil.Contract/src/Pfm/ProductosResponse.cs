/*
 * Product response split by kind into accounts, cards, securities, funds, loans and pensions, plus
 * a list of product positions.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    public class ProductosResponse : BaseApiResponse
    {
        /// <summary>
        /// Sets every one of the seven collections to an empty list, so a kind with no products
        /// serializes as an empty collection rather than null unless a caller assigns null
        /// afterwards.
        /// </summary>
        public ProductosResponse()
        {
            this.Cuentas = new List<PfmProducto>();
            this.Tarjetas = new List<PfmProducto>();
            this.Valores = new List<PfmProducto>();
            this.Fondos = new List<PfmProducto>();
            this.Prestamos = new List<PfmProducto>();
            this.Pensiones = new List<PfmProducto>();
            this.Productos = new List<ProductoPosicion>();
        }

        public IEnumerable<PfmProducto> Cuentas { get; set; }
        public IEnumerable<PfmProducto> Tarjetas { get; set; }
        public IEnumerable<PfmProducto> Valores { get; set; }
        public IEnumerable<PfmProducto> Fondos { get; set; }
        public IEnumerable<PfmProducto> Prestamos { get; set; }
        public IEnumerable<PfmProducto> Pensiones { get; set; }
        public IEnumerable<ProductoPosicion> Productos { get; set; }
    }
}
