
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PreFinanciacion
{
    /// <summary>
    /// Response del servicio de GetDetalleMovimiento.
    ///
    /// - Valida los datos de entrada.
    /// - Recupera los datos de la prefinanciación.
    /// - Transforma la respuesta del adapter y devuelve la respuesta.
    /// </summary>
    public class GetDetalleMovimientoPreFinanciacionResponse : BaseApiResponse
    {
        /// <summary>
        /// Objeto que contiene los datos de la prefinanciación.
        /// </summary>
        public PreFinanciacionDetalleDto PreFinanciacion { get; set; }

        /// <summary>
        /// datos de los firmantes
        /// </summary>
        public DatosFirma DatosFirma { get; set; }
    }
}
