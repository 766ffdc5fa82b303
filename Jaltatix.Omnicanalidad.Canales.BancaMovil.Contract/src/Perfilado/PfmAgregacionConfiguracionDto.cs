namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System;

    /// <summary>
    /// Aggregation settings. FechaSincronizacion is null when no synchronisation date is stored.
    /// </summary>
    public class PfmAgregacionConfiguracionDto
    {
        /// <summary>
        /// Obtiene o establece si han aceptado las condiciones
        /// </summary>
        public bool CondicionesAceptadas { get; set; }

        /// <summary>
        /// Obtiene o establece la fecha de sincronizacion
        /// </summary>
        public DateTime? FechaSincronizacion { get; set; }

        /// <summary>
        ///  Obtiene  o establece el indice de perfilado
        /// </summary>
        public int Count { get; set; }
    }
}
