/*
 * Returns the next appointment's date as a nullable DateTime.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class ObtenerProximaCitaResponse
    {
        public DateTime? FechaProximaCita { get; set; }
    }
}
