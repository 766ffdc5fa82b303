
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para finalizar la orden de certificado.
    /// 
    /// - Verifica los datos de entrada.
    /// - Parsea el resultado de la operación obtenida del adapter.
    /// - Genera el resultado del servicio.
    /// </summary> 
    public class FinalizarOperacionCertificadoCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// Final signature state of the certificate order, as resolved after the signing step.
        /// </summary>
        public EstadoFirmaCertificadoCuenta EstadoFirma { get; set; }
        /// <summary>
        /// Extra data returned alongside the final signature state.
        /// </summary>
        public DatosExtrasFinalizarFirma DatosExtras { get; set; }

        /// <summary>
        /// Mensaje que se mostrará en el proceso para el usuario. El mensaje en si mismo no tendrá separador y se mostraran formateados a HTML
        /// </summary> 
        public string Mensaje { get; set; }

        /// <summary>
        /// Title shown to the user next to Mensaje when the process ends.
        /// </summary>
        public string Titulo { get; set; }
    }
}
