/*
 * Request to start a periodic transfer into a goal. It gives the user, the accounts, the amount,
 * the periodicity and the start date.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarCreacionTransferenciaPeriodicaRequest
    {
        public string NombreUsuario { get; set; }
        public Guid IdMeta { get; set; }

        /// <summary>
        /// Nullable here, so the start date may be left out.
        /// </summary>
        public DateTime? FechaComienzo { get; set; }
        public string CuentaOrigenCcc { get; set; }
        public string CuentaCccMetasDestino { get; set; }
        public decimal Importe { get; set; }
        public Periodicidad Periodicidad { get; set; }
    }
}
