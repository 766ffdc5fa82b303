using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    /// <summary>
    /// La información recibir para  buesacr movimientos originales de una tarjeta
    /// </summary>
    public class MovimientoOriginalTarjeta
    {
        /// <summary>
        /// Amount of the card movement as first recorded. It is kept apart from
        /// FactorMultiplicador, and nothing in this type combines the two.
        /// </summary>
        public decimal ImporteOriginal { get; set; }

        public DateTime FechaOperacion { get; set; }

        public string Concepto { get; set; }

        /// <summary>
        /// Campo para saber el importa de la tarjeta para saber el movimiento incial que hizo la tarjeta
        /// </summary>
        public decimal FactorMultiplicador { get; set; }
    }
}
