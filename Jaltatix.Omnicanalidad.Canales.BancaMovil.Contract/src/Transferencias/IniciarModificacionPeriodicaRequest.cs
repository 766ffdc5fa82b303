/*
 * Request to start changing a periodic transfer. It holds the user's concept, the amount, the
 * order id and office, the creator name, NiciOrdenante, the beneficiary card number, an optional
 * end date, a savings concept and a VerificationOfPayee result.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class IniciarModificacionPeriodicaRequest
    {
        public string ConceptoUsuario { get; set; }

        /// <summary>
        /// Importe is a plain decimal, so an unset amount stays 0, unlike the nullable FechaFin.
        /// </summary>
        public decimal Importe { get; set; }

        public string IdOrden { get; set; }

        public string Oficina { get; set; }

        public string NombreCreador { get; set; }

        public string NiciOrdenante { get; set; }
        public string NumeroTarjetaBeneficiario { get; set; }

        public DateTime? FechaFin { get; set; }

        public string ConceptoAhorro { get; set; }

        public VerificationOfPayee VoP { get; set; }
    }
}
