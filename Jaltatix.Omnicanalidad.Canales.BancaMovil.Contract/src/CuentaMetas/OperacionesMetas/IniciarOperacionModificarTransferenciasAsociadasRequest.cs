/*
 * Request to start changing one of a goal's periodic transfers, selected by IdTransferencia and
 * IdMeta.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarOperacionModificarTransferenciasAsociadasRequest
    {
        public Guid IdTransferencia { get; set; }

        public DateTime? FechaComienzo { get; set; }
        public string CuentaOrigenCcc { get; set; }
        public string CuentaCccMetasDestino { get; set; }
        /// <summary>
        /// Importe and Periodicidad are nullable here, unlike in the creation request, so either
        /// may be left unset.
        /// </summary>
        public decimal? Importe { get; set; }
        public Periodicidad? Periodicidad { get; set; }

        /// <summary>
        /// Nombre de la persona creadora
        /// </summary>
        public string NombreCreador { get; set; }
        public Guid IdMeta { get; set; }
    }
}
