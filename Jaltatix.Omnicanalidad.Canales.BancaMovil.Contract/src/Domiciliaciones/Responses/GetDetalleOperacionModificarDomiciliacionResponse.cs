/*
 * Gives the detail of a single debit modification: the operation id, state and signing data, and
 * then the debit with both the old and new charge accounts. Unlike the cancellation detail, it has
 * no Status, TipoOperacion or CuentaCargo members.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses
{
    public class GetDetalleOperacionModificarDomiciliacionResponse : BaseApiResponse
    {
        /// <summary>
        /// Guid is a value type, so if it is never set it holds Guid.Empty.
        /// </summary>
        public Guid IdOperacion { get; set; }

        public string Ordenante { get; set; }

        public string Message { get; set; }

        public DateTime? FechaOrden { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public DateTime? FechaFirma { get; set; }

        public int FirmasAceptadas { get; set; }

        public IEnumerable<Firmante> Firmantes { get; set; }

        public EstadoOperacionDomiciliaciones Estado { get; set; }

        public string Emisora { get; set; }

        public string TitularDomiciliacion { get; set; }

        public TipoDomiciliacion TipoDomiciliacion { get; set; }

        /// <summary>
        /// Read this with CuentaCargoNueva to get the account before and after the change.
        /// </summary>
        public string CuentaCargoAnterior { get; set; }

        public DateTime? FechaUltimoRecibo { get; set; }

        public string CuentaCargoNueva { get; set; }

        public string NumeroServicio { get; set; }

        public string ReferenciaAbonado { get; set; }

        public string ReferenciaDomiciliacion { get; set; }

        public string ReferenciaMandato { get; set; }
    }
}
