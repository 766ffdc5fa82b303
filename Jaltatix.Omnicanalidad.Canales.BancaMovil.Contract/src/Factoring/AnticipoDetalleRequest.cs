/*
 * Asks for the detail of one advance by its operation id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring
{
    public class AnticipoDetalleRequest
    {
        /// <summary>
        /// Required checks only for null, and a non-nullable Guid is never null, so Guid.Empty
        /// still passes.
        /// </summary>
        [Required]
        public Guid IdOperacion { get; set; }
    }
}
