using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Petición de la simulación del proceso de seguros de hogar
    /// </summary>
    public class SimularSeguroHogarRequest
    {
        /// <summary>
        /// Identificador de la operación
        /// </summary>
        public Guid? IdOperacion { get; set; }
        
        /// <summary>
        /// Cuenta de cargo para el pago de los recibos
        /// </summary>
        public string? CuentaCargoCcc { get; set; }
        
        /// <summary>
        /// Nombre del creador de la simulación
        /// </summary>
        public string? NombreCreador { get; set; }

        /// <summary>
        /// True si es precotizado, false si no lo es
        /// </summary>
        public bool EsPrecotizado { get; set; }
    }
}
