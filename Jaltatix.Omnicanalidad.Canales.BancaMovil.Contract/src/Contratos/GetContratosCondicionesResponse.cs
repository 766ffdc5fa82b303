using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    /// <summary>
    /// Current text of the contract terms, with links to the PDF of these terms and of the earlier
    /// ones.
    /// </summary>
    public class GetContratosCondicionesResponse : BaseApiResponse
    {
        /// <summary>
        /// Versión del texto de condiciones aceptado por el usuario
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        ///  Texto de las condiciones
        /// </summary>
        public string Texto { get; set; }

        /// <summary>
        /// Enlace a fichero pdf con detalle de las condiciones
        /// </summary>
        public string UrlPdfCondiciones { get; set; }

        /// <summary>
        /// Enlace a fichero con condiciones anteriores
        /// </summary>
        public string UrlPdfCondicionesAnteriores { get; set; }
    }
}
