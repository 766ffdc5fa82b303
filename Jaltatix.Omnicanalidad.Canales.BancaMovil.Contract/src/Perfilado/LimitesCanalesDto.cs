namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Datos del limite por canal
    /// </summary>
    public class LimitesCanalesDto
    {        
        /// <summary>
        /// Obtiene o establece el limite de cajeros.
        /// </summary> 
        public decimal Cajeros { get; set; }
        
        /// <summary>
        /// Obtiene o establece el limite de banca a distancia.
        /// </summary>
        public decimal Banca { get; set; }
        
        /// <summary>
        /// Obtiene o establece el limite de oficina.
        /// </summary> 
        public decimal Oficina { get; set; }
    }
}
