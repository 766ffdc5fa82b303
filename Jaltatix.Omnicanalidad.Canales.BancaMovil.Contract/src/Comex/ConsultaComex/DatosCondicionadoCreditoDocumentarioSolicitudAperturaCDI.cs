using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos del condicionado del crédito documentario de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosCondicionadoCreditoDocumentarioSolicitudAperturaCDI
    {
        ///<summary>
        /// El valor del tipo del crédito
        ///</summary>
        public TipoCreditoSolicitudAperturaCDI? TipoCredito { get; set; }

        ///<summary>
        /// Importe del crédito
        ///</summary>
        public decimal? Importe { get; set; }

        ///<summary>
        /// Moneda del importe
        ///</summary>
        public string Moneda { get; set; }

        ///<summary>
        /// Contiene los valores del detalle acerca del importe del crédito
        ///</summary>
        public DatosDetalleImporteSolicitudAperturaCDI DatosDetalleImporte { get; set; }

        ///<summary>
        /// Texto que indica los importes que estan cubiertos adicionalmente, como intereses, costes e impuestos
        ///</summary>
        public string OtrosImportesCubiertos { get; set; }

        ///<summary>
        /// Fecha de vencimiento de la validez del crédito
        ///</summary>
        public DateTime FechaVencimiento { get; set; }

        ///<summary>
        /// Lugar de vencimiento de la validez del crédito
        ///</summary>
        public string LugarVencimiento { get; set; }

        ///<summary>
        /// Contiene los valores del detalle del pagadero del crédito
        ///</summary>
        public DatosPagaderoCajasSolicitudAperturaCDI DatosPagaderoCajas { get; set; }

        ///<summary>
        /// Contiene los valores del detalle del pago
        ///</summary>
        public DatosFormaPagoSolicitudAperturaCDI DatosFormaPago { get; set; }

        ///<summary>
        /// Contiene el tipo de los embarques parciales
        ///</summary>
        public TipoEmbarquesParcialesSolicitudAperturaCDI? TipoEmbarquesParciales { get; set; }

        ///<summary>
        /// Contiene el tipo de los transbordos
        ///</summary>
        public TipoTransbordosSolicitudAperturaCDI? TipoTransbordos { get; set; }

        ///<summary>
        /// Origen de los embarques
        ///</summary>
        public string EmbarqueDesde { get; set; }

        ///<summary>
        /// Destino de los embarques
        ///</summary>
        public string Destino { get; set; }

        ///<summary>
        /// Fecha límite de embarque
        ///</summary>
        public DateTime? FechaLimiteEmbarque { get; set; }

        ///<summary>
        /// Texto que expresa un periodo de embarque
        ///</summary>
        public string PeriodoEmbarque { get; set; }

        ///<summary>
        /// Contiene los valores de las comisiones y gastos fuera
        ///</summary>
        public DatosComisionesGastosFueraSolicitudAperturaCDI DatosComisionesGastosFuera { get; set; }

        ///<summary>
        /// Días de período de presentación en vigor
        ///</summary>
        public int? DiasPeriodoPresentacion { get; set; }

        ///<summary>
        /// Contiene el tipo de instruciones
        ///</summary>
        public TipoInstruccionesConfirmacionSolicitudAperturaCDI? TipoInstruccionesConfirmacion { get; set; }
    }
}
