using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Response for finalizing goal withdrawal operation.
    /// </summary>
    public class FinalizarRetiradaDeMetaResponse : BaseApiResponse
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>Estado de la firma.</value>
        public EstadoFirmaRetiradaDesdeMeta EstadoFirma { get; set; }

        /// <summary>
        /// Mensaje que se mostrará en el proceso para el usuario. El mensaje en si mismo no tendrá separador y se mostraran formateados a HTML
        /// </summary> 
        public string Mensaje { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Título de la firma.</value>
        public string Titulo { get; set; }
    }
}
