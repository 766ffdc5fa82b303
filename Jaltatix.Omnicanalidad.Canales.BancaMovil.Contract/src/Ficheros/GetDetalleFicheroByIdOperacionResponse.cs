/*
 * Gives the detail of one uploaded file by operation id: the list of orderers, the upload and
 * processing dates, the settlement account, the amount, the state and type as text, the origin,
 * the contract, the signing progress and the view permission. OrdenanteFicheroDto in this file is
 * the element type of that orderer list.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Ficheros
{
    /// <summary>
    /// Holds one orderer's code, name and office, with optional send and process dates.
    /// </summary>
    public class OrdenanteFicheroDto
    {
        public string Codigo { get; set; }

        public string Nombre { get; set; }

        public string Oficina { get; set; }

        public DateTime? FechaEnvio { get; set; }

        public DateTime? FechaProceso { get; set; }
    }

    /// <summary>
    /// The file-level FechaEnvio and FechaProceso are separate from the ones on each orderer.
    /// </summary>
    public class GetDetalleFicheroByIdOperacionResponse : BaseApiResponse
    {
        public IEnumerable<OrdenanteFicheroDto> Ordenantes { get; set; }

        public string UsuarioAlta { get; set; }

        public DateTime? FechaEnvio { get; set; }

        public DateTime? FechaProceso { get; set; }

        public DateTime? FechaVencimiento { get; set; }

        public string CuentaLiquidacion { get; set; }

        public decimal Importe { get; set; }

        public string Comentarios { get; set; }

        public int NumOrden { get; set; }

        /// <summary>
        /// State and type are free strings, not enums, so callers compare text; CodigoEstado holds
        /// a separate code string.
        /// </summary>
        public string Estado { get; set; }

        public string Tipo { get; set; }

        public string Origen { get; set; }

        public string FullPath { get; set; }

        public string CodContrato { get; set; }

        public string PlataformaOrigen { get; set; }

        public string CodigoEstado { get; set; }

        /// <summary>
        /// The signing operation id is a string here, not a Guid as in most other responses.
        /// </summary>
        public string IdOperacionFirma { get; set; }

        public bool FirmaIniciada { get; set; }

        /// <summary>
        /// A long, so file ids wider than int fit.
        /// </summary>
        public long IdFichero { get; set; }

        public DateTime? FechaFacturacion { get; set; }

        /// <summary>
        /// Whether ordenes can be viewed is a separate flag, PuedeVerOrdenes below.
        /// </summary>
        public bool IsTipoPago { get; set; }

        public string VerificacionPendienteConfirmacion { get; set; }

        public bool PuedeVerOrdenes { get; set; }

        public DatosFirma DatosFirma { get; set; }
    }
}
