/*
 * Asks for the detail of one drawdown by its operation id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring
{
    public class DisposicionDetalleRequest
    {
        /// <summary>
        /// Required checks only for null, so Guid.Empty on this non-nullable Guid still passes.
        /// </summary>
        [Required]
        public Guid IdOperacion { get; set; }
    }
}
