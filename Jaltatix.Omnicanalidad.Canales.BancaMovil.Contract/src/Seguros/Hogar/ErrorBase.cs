namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Base para los errores de la api
    /// </summary>
    public class ErrorBase
    {
        /// <summary>
        /// Código de error
        /// </summary>
        public string? Code { get; set; }

        /// <summary>
        /// Mensaje de error
        /// </summary>
        public string? Message { get; set; }
    }
}
