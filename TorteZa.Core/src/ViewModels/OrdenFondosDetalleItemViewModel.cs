/*
 * Carries the data of one fund order as plain auto-properties with no base class. So unlike the
 * other item view models here, it raises no change notification, and a bound view sees only the
 * values set before it reads them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using System;

namespace TorteZa.Core.ViewModels
{
    public class OrdenFondosDetalleItemViewModel
    {
        public Guid IdOperacion { set; get; }
        /// <summary>
        /// Estado and the creation and operation dates are nullable and may be absent. The enum
        /// properties default to their zero value when unset, and FechaOperacionGestora defaults to
        /// DateTime.MinValue.
        /// </summary>
        public EstadosOperacionFondo? Estado { set; get; }
        public DateTime? FechaCreacion { set; get; }
        public TipoOperacionFondos Operacion { set; get; }
        public TipoReembolso TipoReembolso { set; get; }
        public TipoTraspaso TipoTraspaso { set; get; }
        public TipoTraspasoExterno TipoTraspasoExterno { set; get; }
        public string Ordenante { set; get; }
        public decimal Importe { set; get; }
        public string SimboloMoneda { set; get; }
        public string CuentaOrigen { set; get; }
        public string NombreFondo { get; set; }
        public string IdFondo { get; set; }
        public string CodigoIsin { get; set; }
        public decimal Retencion { get; set; }
        public decimal Comision { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public decimal NumeroParticipaciones { get; set; }
        public DateTime FechaOperacionGestora { get; set; }

        #region FIRMA
        public DatosFirmaDto DatosFirma { set; get; }
        #endregion
    }
}
