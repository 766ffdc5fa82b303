namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Result of finishing a limits change. Error is a number here, not a flag.
    /// </summary>
    public class FinalizarModificarLimitesResponse
    {
        /// <summary>
        /// Obtiene o establece la referencia para volver al proceso de firma de pasos superiores
        /// </summary>        
        public EstadoFirmaOperatividad EstadoFirma { get; set; }

        /// <summary>
        /// Obtiene o establece mensaje a mostrar si al modificar el limite se produce algun error
        /// </summary>        
        public string Mensaje { get; set; }

        /// <summary>
        /// Información detallada del error
        /// </summary>
        public int Error { get; set; }
    }
}
