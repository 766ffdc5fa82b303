namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Count is nullable so that a request can leave the stored value unchanged.
    /// </summary>
    public class PfmAgregacionActualizarRequest
    {
        /// <summary>
        /// Obtiene o estableces el numero de veces que ha visto la via de migracio
        /// </summary>
        public int? Count { get; set; }
    }
}
