
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PostFinanciacion
{
    /// <summary>
    /// Response del servicio de GetDetalleMovimiento de postfinanciacion.
    ///
    /// - Recupera los datos de la postfinanciación.
    /// - Transforma la respuesta del adapter y devuelve la respuesta.
    /// </summary>
    public class GetDetalleMovimientoPostFinanciacionResponse : BaseApiResponse
    {
        /// <summary>
        /// Objeto que contiene los datos de la postfinanciación.
        /// </summary>
        public PostFinanciacionDetalleDto Movimiento { get; set; }

        /// <summary>
        /// datos de los firmantes
        /// </summary>
        public DatosFirma DatosFirma { get; set; }
    }
}
