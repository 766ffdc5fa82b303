
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Response para finalizar el alta de cuenta metas.
    /// 
    /// - Verifica los datos de entrada.
    /// - Parsea el resultado de la operación obtenida del adapter.
    /// - Genera el resultado del servicio.
    /// </summary> 
    public class FinalizarAltaCuentaMetasResponse : BaseApiResponse
    {
        /// <summary>
        /// Final signature state of the goals account opening.
        /// </summary>
        public EstadoFirmaCuentasMetas EstadoFirma { get; set; }
        /// <summary>
        /// Mensaje que se mostrará en el proceso para el usuario. El mensaje en si mismo no tendrá separador y se mostraran formateados a HTML
        /// </summary> 
        public string Mensaje { get; set; }

        /// <summary>
        /// Title shown to the user with Mensaje.
        /// </summary>
        public string Titulo { get; set; }
    }
}
