/*
 * Describes one fund order with plain properties; its type, action, amount kind and state are
 * enums, and three flags report cancellation and pending signature status.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// An order given on a fund account, with whether it can still be cancelled.
    /// </summary>
    public class OrdenesFondosDto
    {
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// Nullable, so an order may come without an operation date.
        /// </summary>
        public DateTime? FechaOperacion { get; set; }
        public TipoOperacionFondos Tipo { get; set; }
        public TipoAccionFondo TipoAccion { get; set; }
        public TipoImporteFondos TipoImporte { get; set; }
        /// <summary>
        /// Null when no state is given; a non-nullable enum would read as its zero member instead.
        /// </summary>
        public EstadosOperacionFondo? Estado { get; set; }
        public string NombreFondoOrigen { get; set; }
        public string NombreFondoDestino { get; set; }
        public decimal Importe { get; set; }
        public string SimboloMoneda { get; set; }
        public bool PermiteAnulacion { get; set; }
        public bool AnulacionFinalizada { get; set; }
        public bool IsFirmaUsuarioPendiente { get; set; }
    }
}
