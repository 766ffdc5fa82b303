
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta
{
    /// <summary>
    /// Response para finalizar el alta de cuenta.
    /// 
    /// - Verifica los datos de entrada.
    /// - Parsea el resultado de la operación obtenida del adapter.
    /// - Genera el resultado del servicio.
    /// </summary> 
    public class FinalizarAltaCuentaResponse
    {
        /// <summary>
        /// Final signature state of the account opening.
        /// </summary>
        public EstadoFirma EstadoFirma { get; set; }
        /// <summary>
        /// Mensaje que se mostrará en el proceso para el usuario. El mensaje en si mismo no tendrá separador y se mostraran formateados a HTML
        /// </summary> 
        public string Mensaje { get; set; }

        /// <summary>
        /// Title shown to the user with Mensaje.
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// CCC code of the account that was newly opened.
        /// </summary>
        public string CuentaContratacionCcc { get; set; }
    }
}
