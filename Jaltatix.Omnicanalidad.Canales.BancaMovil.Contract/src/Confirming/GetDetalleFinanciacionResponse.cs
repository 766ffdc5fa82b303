/*
 * Response data object for the detail of a confirming financing operation; it derives from
 * BaseApiResponse and holds no logic.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming
{
    public class GetDetalleFinanciacionResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public string NumeroOperacion { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public string TipoOperacion { get; set; }

        public string UsuarioCreador { get; set; }

        public string TitularLinea { get; set; }

        public string TitularNif { get; set; }

        public string NumeroProducto { get; set; }

        public string CuentaAsociada { get; set; }

        /// <summary>
        /// Importe, Intereses, InteresPorcentaje, Comisiones and Tae are non-nullable decimals, so
        /// a value never assigned arrives as 0 and cannot be told apart from a real zero.
        /// </summary>
        public decimal Importe { get; set; }

        /// <summary>
        /// FechaAltaPrevista and FechaVencimientoFinanciacion are non-nullable DateTime, so if
        /// never assigned they hold DateTime.MinValue instead of null.
        /// </summary>
        public DateTime FechaAltaPrevista { get; set; }

        public DateTime FechaVencimientoFinanciacion { get; set; }

        public decimal Intereses { get; set; }

        public decimal InteresPorcentaje { get; set; }

        public decimal Comisiones { get; set; }

        public decimal Tae { get; set; }

        public DatosFirma DatosFirma { get; set; }

        public EstadosOperacionesConsultaConfirming Estado { get; set; }

        public bool PermiteAnular { get; set; }
        public bool PermiteBorrar { get; set; }
        public bool PermiteFirmar { get; set; }
    }
}
