using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Request para obtener operaciones firmadas
    /// </summary>
    public class GetOperacionesFirmadasRequest
    {
        #region Propiedades

        /// <summary>
        /// Titular
        /// </summary>
        public string Titular { get; set; }

        /// <summary>
        /// Número de página a obtener
        /// </summary>
        public int NumeroPagina { get; set; }

        /// <summary>
        /// Tamaño que tendrá la página
        /// </summary>
        public int TamanoPagina { get; set; }

        /// <summary>
        /// Fecha desde
        /// </summary>
        public DateTime FechaDesde { get; set; }

        /// <summary>
        /// Fecha hasta
        /// </summary>
        public DateTime FechaHasta { get; set; }

        /// <summary>
        /// Tipos de operación
        /// </summary>
        public IEnumerable<string> TipoOperacion { get; set; }

        /// <summary>
        /// Estado de la operación
        /// </summary>
        public IEnumerable<EstadoFirmaCore> EstadosFirmaOperacion { get; set; }

        /// <summary>
        /// Optional filters. When null, no bound applies on expiry date or amount.
        /// </summary>
        public DateTime? FechaCaducidadHasta { get; set; }
        public decimal? ImporteDesde { get; set; }
        public decimal? ImporteHasta { get; set; }

        /// <summary>
        /// Usuario que ha firmado la operación.
        /// </summary>
        public IEnumerable<string> UsuarioCreador { get; set; }
        #endregion Propiedades
    }
}
