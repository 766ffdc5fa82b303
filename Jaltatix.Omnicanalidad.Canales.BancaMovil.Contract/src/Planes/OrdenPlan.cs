using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Pension plan order as shown in the orders list.
    /// </summary>
    public class OrdenPlan
    {
        /// <summary>
        /// Id de la orden
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Fecha en la que se realizó la orden
        /// </summary>
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Cuenta del cliente asociado a la orden
        /// </summary>
        public string Contrato { get; set; }

        /// <summary>
        /// Estado de la operación.
        /// </summary>
        public EstadoOperacionPlanesEnum Estado { get; set; }

        /// <summary>
        /// Tipo de la aportación. Iniciar, esporadicas, extraordinarias...
        /// </summary>
        public TipoOperacionPlanesEnum TipoAportacion { get; set; }

        /// <summary>
        /// Indica si es alta, modificación o baja de una aportación periodica.
        /// </summary>
        public TipoAccionPlanesEnum TipoAccion { get; set; }

        /// <summary>
        /// Nombre del plan asociado a la orden.
        /// </summary>
        public string NombrePlan { get; set; }

        /// <summary>
        /// Importe de la operación
        /// </summary>
        public decimal? Importe { get; set; }

        /// <summary>
        /// Indica si la operación tiene la firma del cliente pendiente.
        /// </summary>
        public bool FirmaUsuarioPendiente { get; set; }

        /// <summary>
        /// Indica si la operación admite ser anulada antes de ser firmada.
        /// </summary>
        public bool PermiteAnulacion { get; set; }

        /// <summary>
        /// Indica si la operación ha sido finalizada ya dada de baja.
        /// </summary>
        public bool AnulacionFinalizada { get; set; }
    }
}
