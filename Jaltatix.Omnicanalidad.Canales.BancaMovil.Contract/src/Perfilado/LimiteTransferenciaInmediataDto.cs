namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Limits for immediate transfers. LimiteUsuario is null when the user has no limit of their
    /// own; SinLimite and GestionLimiteOmnicanal decide how the limit is displayed.
    /// </summary>
    public class LimiteTransferenciaInmediataDto
    {
        /// <summary>
        /// Obtiene o establece los individuales por canal del limite inmediato
        /// </summary>
        public LimitesCanalesDto LimitesCanales { get; set; }
                
        /// <summary>
        /// Obtiene o establece el limie minimo de importe de transferencias inmediatas
        /// </summary>
        public decimal LimiteMinimo { get; set; }
        
        /// <summary>
        /// Obtiene o establece el limite del usuario de transferencia inmediatas
        /// </summary>
        public decimal? LimiteUsuario { get; set; }                
               
        /// <summary>
        /// Obtiene o establece el importe acumulado de transferencias inmediatas
        /// </summary>
        public decimal Acumulado { get; set; }

        /// <summary>
        /// Obtiene o establece si el usuario tiene sin limites o no de transferencias inmediatas
        /// </summary>
        public bool SinLimite { get; set; }

        /// <summary>
        /// Obtiene o establece si la display a sin limites sera false en caso de tenente limite delplegado por canales
        /// </summary>
        public bool GestionLimiteOmnicanal { get; set; }
    }
}
