namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion
    /// </summary>
    public class AceptarCondicionesSoloLecturaRequest
    {
        #region Constructors

        /// <summary>
        /// Inicialice una nueva instancia de la clase
        /// </summary>        
        public AceptarCondicionesSoloLecturaRequest()
        {
        }
        #endregion Constructors
    }
}
