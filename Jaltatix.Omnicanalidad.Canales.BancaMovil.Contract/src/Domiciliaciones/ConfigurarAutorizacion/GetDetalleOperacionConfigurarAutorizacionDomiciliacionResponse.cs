/*
 * Returns the detail of an operation that changes a direct debit's authorisation type. It shows
 * the current and the new type side by side, together with the debit's references, charge account,
 * signers and any restricted or specific authorisations.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion
{
    public class GetDetalleOperacionConfigurarAutorizacionDomiciliacionResponse : BaseApiResponse
    {
        /// <summary>
        /// IdOperacion is a non-nullable Guid, so an unset value reads as Guid.Empty.
        /// </summary>
        public Guid IdOperacion { get; set; }
        public string Ordenante { get; set; }
        /// <summary>
        /// Mensaje devuelto  por Magic
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// The three dates are nullable, so null means that no date was given.
        /// </summary>
        public DateTime? FechaOrden { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public DateTime? FechaFirma { get; set; }
        public DatosFirma Firmantes { get; set; }
        /// <summary>
        /// OK | KO
        /// </summary>
        public RequestStatus Status { get; set; }
        public EstadoOperacionDomiciliaciones Estado { get; set; }
        public string ReferenciaAbonado { get; set; }
        public string NumeroServicio { get; set; }
        public string Emisora { get; set; }
        public string CuentaCargo { get; set; }
        public string ReferenciaMandato { get; set; }
        public string TitularDomiciliacion { get; set; }
        public string ReferenciaDomiciliacion { get; set; }
        public TipoAutorizacion TipoAutorizacionActual { get; set; }
        public TipoAutorizacion TipoAutorizacionNueva { get; set; }

        public AutorizacionRestringida AutorizacionRestringida { get; set; }

        /// <summary>
        /// AutorizacionesEspecificas is a sequence that may be null as well as empty when nothing
        /// was set.
        /// </summary>
        public IEnumerable<AutorizacionEspecifica> AutorizacionesEspecificas { get; set; }
    }
}
