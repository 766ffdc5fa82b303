/*
 * Detail of an external fund transfer cancellation. It holds identifiers, state and its
 * description, the ordering party, the origin and destination funds, the marketer and manager, the
 * amount, signature data, and precontract and global-accounts flags. Every member is a plain
 * auto-property, so unset values take the type defaults: null strings, false flags,
 * DateTime.MinValue dates and a zero amount.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetDetalleAnulacionTraspasoExternoFondosResponse
    {
        public Guid IdOperacion { get; set; }
        public string IdCuentaFondo { get; set; }
        /// <summary>
        /// Nullable, so the response can carry no state at all.
        /// </summary>
        public TipoEstadoSolicitudTraspasoExterno? Estado { get; set; }
        public string DescripcionEstado { get; set; }
        public TipoOperacionFondos Operacion { get; set; }
        public string MensajeError { get; set; }
        public string NombreOrdenante { get; set; }
        public string NIFOrdenante { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaEjecucion { get; set; }
        public string SimboloMoneda { get; set; }
        public string CodigoIsinOrigen { get; set; }
        public string IdFondo { get; set; }
        public string DenominacionOrigen { get; set; }
        public string NombreFondoDestino { get; set; }
        public TipoTraspasoExterno Tipo { get; set; }
        public string IdPreContrato { get; set; }
        public decimal Importe { get; set; }
        public string CuentaEntidadOrigen { get; set; }
        public string Comercializadora { get; set; }
        public string NifComercializadora { get; set; }
        public DatosFirmaDto DatosFirma { get; set; }
        public string CodigoIsinDestino { get; set; }
        public bool TienePreContrato { get; set; }
        /// <summary>
        /// EsSimulacion is a string here, whereas the external transfer detail response types it as
        /// bool.
        /// </summary>
        public string EsSimulacion { get; set; }
        public string Entidad { get; set; }

        /// <summary>
        /// Flag que indica si se firmo o no el precontrato
        /// </summary>
        public bool PreContratoFirmado { get; set; }
        public string Gestora { get; set; }
        /// <summary>
        /// Three-valued: true, false, or not given.
        /// </summary>
        public bool? EsExtranjero { get; set; }
        public bool RequiereDocumentoCuentasGlobales { get; set; }
	}
}
