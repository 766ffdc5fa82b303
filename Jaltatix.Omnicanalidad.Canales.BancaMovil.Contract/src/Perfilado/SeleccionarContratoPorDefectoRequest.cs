namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para seleccionar el contrato por defecto.
    /// </summary>
    public class SeleccionarContratoPorDefectoRequest
    {
        /// <summary>
        /// Contract to be set as the default.
        /// </summary>
        public string Contrato { get; set; }
    }
}
