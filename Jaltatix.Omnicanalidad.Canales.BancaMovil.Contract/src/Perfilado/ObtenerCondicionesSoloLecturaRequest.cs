namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion
    /// </summary>
    public class ObtenerCondicionesSoloLecturaRequest
    {
        #region Constructors

        /// <summary>
        /// Inicialice una nueva instancia de la clase
        /// </summary>        
        public ObtenerCondicionesSoloLecturaRequest()
        {
        }
        #endregion Constructors
    }
}
