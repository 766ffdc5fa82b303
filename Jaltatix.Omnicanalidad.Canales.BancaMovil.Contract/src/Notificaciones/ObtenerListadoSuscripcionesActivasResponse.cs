namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    using System.Collections.Generic;

    /// <summary>ObtenerListadoSuscripcionesActivasResponse DTO</summary>
    public class ObtenerListadoSuscripcionesActivasResponse : BaseApiResponse
    {
        /// <summary>
        /// Modelos la lista de suscripciones
        /// </summary>
        public List<SuscripcionActiva> ListadoSuscripcionesActivas { get; set; }
    }
}
