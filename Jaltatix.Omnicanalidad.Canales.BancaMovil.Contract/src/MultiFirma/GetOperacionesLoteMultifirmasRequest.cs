using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Every filter here is nullable, so a caller can leave out the dates, the paging, or both. The
    /// states are sent as lists, so several can be matched at once.
    /// </summary>
    public class GetOperacionesLoteMultifirmasRequest
    {
        #region Propiedades

        /// <summary>
        /// Fecha Desde
        /// </summary>
        public DateTime? FechaDesde { get; set; }

        /// <summary>
        /// Fecha Hasta
        /// </summary>
        public DateTime? FechaHasta { get; set; }

        /// <summary>
        /// Estados
        /// </summary>
        public IEnumerable<EstadoMultifirmaEnum> Estados { get; set; }

        /// <summary>
        /// Estado operaciones
        /// </summary>
        public IEnumerable<EstadoOperacionesMultifirmaEnum> EstadoOperaciones { get; set; }

        /// <summary>
        /// Pagina que se carga
        /// </summary>
        public int? Pagina { get; set; }

        /// <summary>
        /// Registros por pagina
        /// </summary>
        public int? RegistrosPorPagina { get; set; }
        #endregion Propiedades
    }
}
