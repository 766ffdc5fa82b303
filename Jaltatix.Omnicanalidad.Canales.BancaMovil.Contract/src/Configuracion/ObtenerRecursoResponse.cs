/*
 * Returns one resource as a string together with its date and version, on top of the
 * BaseApiResponse fields.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion {

    /// <summary>
    /// Respuesta de recurso.
    /// </summary>
    public class ObtenerRecursoResponse : BaseApiResponse
    {
        public string Recurso { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime Fecha { get; set; }

        public string Version { get; set; }
    }
}
