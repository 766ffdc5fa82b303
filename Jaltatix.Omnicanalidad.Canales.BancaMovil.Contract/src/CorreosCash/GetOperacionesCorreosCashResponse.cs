/*
 * Response listing cash operations as Orden items. Each item carries the amount, status, account,
 * name, an optional commission, and the monthly count against its limit. It also holds the order
 * type, creation and modification dates, operation id, delivery address and locator.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class GetOperacionesCorreosCashResponse : BaseApiResponse
    {
        /// <summary>
        /// Typed as IEnumerable, so it may be any sequence; it stays null if never assigned.
        /// </summary>
        public IEnumerable<Orden> Operaciones { get; set; }
    }

    public class Orden
    {

        public decimal Importe { get; set; }

        public EstadoOrden Estado { get; set; }

        public string NumeroCuenta { get; set; }

        public string NombreCompleto { get; set; }

        public decimal? ComisionAplicada { get; set; }

        public int OrdenesRealizadas { get; set; }

        public double LimiteOrdenes { get; set; }

        public TipoOrden TipoOrden { get; set; }

        public DateTime? FechaModificacion { get; set; }

        public DateTime? FechaCreacion { get; set; }

        public string IdOperacion { get; set; }

        public string DireccionEnvio { get; set; }

        public string Localizador { get; set; }
    }
}
