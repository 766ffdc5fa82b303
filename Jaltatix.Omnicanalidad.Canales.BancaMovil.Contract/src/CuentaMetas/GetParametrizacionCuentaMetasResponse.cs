
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Response para obtener la parametrización para las cuentas metas
    /// - Valida los datos de entrada.
    /// - Recupera los datos
    /// </summary>
    public class GetParametrizacionCuentaMetasResponse : BaseApiResponse
    {
        /// <summary>
        /// Texto para mostrar importe mínimo de periódica
        /// </summary>
        public string ImporteMinimoPeriodicaTexto { get; set; }

        /// <summary>
        /// Texto para mostrar importe máximo de periódica
        /// </summary>
        public string ImporteMaximoPeriodicaTexto { get; set; }

        /// <summary>
        /// Texto para mostrar literal de maximo cubierto por fondo de garantia de depositos de entidades
        /// </summary>
        public string MaximoCubiertoPorFondoGarantiaDepositosEntidadesTexto { get; set; }

        /// <summary>
        /// Importe mínimo para las aportaciones al crear una meta
        /// </summary>
        public decimal ImporteMinimoPeriodicaValor { get; set; }

        /// <summary>
        /// Importe máximo para las aportaciones al crear una meta
        /// </summary>
        public decimal ImporteMaximoPeriodicaValor { get; set; }

        /// <summary>
        /// Visibilidad mensaje informativo de contrataión de cuentas metas
        /// </summary>
        public bool VisibilidadMensajeInformativoContratacionValor { get; set; }

        /// <summary>
        /// Mensaje informativo de contratación de cuentas metas
        /// </summary>
        public string MensajeInformativoContratacionTexto { get; set; }
    }
}
