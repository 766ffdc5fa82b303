namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Datos de una operación
    /// </summary>
    public class OperacionPendienteDto : OperacionFirmaBaseDto
    {
        #region Propiedades

        /// <summary>
        /// Usuario
        /// </summary>
        public string Usuario { get; set; }
        #endregion Propiedades
    }
}
