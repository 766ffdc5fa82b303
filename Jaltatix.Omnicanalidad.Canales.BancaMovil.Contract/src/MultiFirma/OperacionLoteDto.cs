using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// A batch of multi-signature operations. FechaEjecucion stays null while the batch has not
    /// run, and Operaciones holds each operation with its own state.
    /// </summary>
    public class OperacionLoteDto
    {
        #region Propiedades

        /// <summary>
        /// Id de la operacion
        /// </summary>
        public Guid IdOperacionLote { get; set; }

        /// <summary>
        /// Nombre del creador
        /// </summary>
        public string NombreCreador { get; set; }

        /// <summary>
        /// Fecha de creación
        /// </summary>
        public DateTime FechaCreacion { get; set; }

        /// <summary>
        /// Fecha de ejecucion
        /// </summary>
        public DateTime? FechaEjecucion { get; set; }

        /// <summary>
        /// Estado
        /// </summary>
        public EstadoMultifirmaEnum Estado { get; set; }

        /// <summary>
        /// Lista de las operaciones
        /// </summary>
        public IEnumerable<OperacionesDto> Operaciones { get; set; }
        #endregion Propiedades
    }
}
