/*
 * Detail of an external fund transfer. It holds the state and its description, an error message,
 * the ordering party and their NIF, the origin and destination funds by id, ISIN and name, the
 * amount, the marketer and manager, signature data, and precontract, simulation and
 * global-accounts flags.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
	public class GetDetalleTraspasoExternoFondosResponse
	{
		public Guid IdOperacion { get; set; }
		public string IdCuentaFondo { get; set; }
		public TipoEstadoSolicitudTraspasoExterno? Estado { get; set; }
		public string DescripcionEstado { get; set; }
		public TipoOperacionFondos Operacion { get; set; }
		public string MensajeError { get; set; }
		public DateTime FechaCreacion { get; set; }
		public DateTime FechaEjecucion { get; set; }
		public string SimboloMoneda { get; set; }
		public string Ordenante { get; set; }
		public string NIFOrdenante { get; set; }
		public string CuentaOrigen { get; set; }
		public string IdFondoOrigen { get; set; }
		public string IdFondoDestino { get; set; }
		public string CodigoIsinOrigen { get; set; }
		public string CodigoIsinDestino { get; set; }
		public string NombreFondoOrigen { get; set; }
		public string NombreFondoDestino { get; set; }
		public TipoTraspasoExterno Tipo { get; set; }
		public decimal Importe { get; set; }
		public bool TienePreContrato { get; set; }
		/// <summary>
		/// Unlike TienePreContrato, this flag is nullable, so it can carry no answer.
		/// </summary>
		public bool? PreContratoFirmado { get; set; }
		/// <summary>
		/// Typed as bool here, whereas the cancellation detail holds EsSimulacion as a string.
		/// </summary>
		public bool EsSimulacion { get; set; }
		public DatosFirmaDto DatosFirma { get; set; }
		public string Comercializadora { get; set; }
		public string NifComercializadora { get; set; }
		public string DenominacionOrigen { get; set; }
		public string Gestora { get; set; }
		public bool? EsExtranjero { get; set; }
		public bool RequiereDocumentoCuentasGlobales { get; set; }
		public string Entidad { get; set; }
	}
}
