using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de guardar proyecto
    /// </summary>
    public class GuardarProyectoSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Identificador de la operación
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Mensaje de error
        /// </summary>
        public string? MessageError { get; set; }

        /// <summary>
        /// Errores del servicio
        /// </summary>
        public IEnumerable<ErrorBase>? Errores { get; set; }
    }
}
