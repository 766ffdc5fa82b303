namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Clase contenedora de los datos de un idioma.
    /// </summary>
    public class IdiomaCertificadoDto
    {
        /// <summary>
        /// Código único del idioma.
        /// </summary>
        public string Codigo { get; set; }
     
        /// <summary>
        /// Descripción del idioma.
        /// </summary>
        public string Descripcion { get; set; }
    }
}
