/*
 * Request to start removing a periodic transfer. The transfer is given by its order id and office.
 * The request also carries the creator name, NiciOrdenante, the beneficiary card number, the
 * selected concept as both id and text, and an optional end date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class IniciarBajaPeriodicaRequest
    {
        public string IdOrden { get; set; }

        public string Oficina { get; set; }

        public string NombreCreador { get; set; }

        public string NiciOrdenante { get; set; }

        public string NumeroTarjetaBeneficiario { get; set; }

        public string IdConceptoSelector { get; set; }

        public string ConceptoSelector { get; set; }
        public DateTime? FechaFin { get; set; }
    }
}
