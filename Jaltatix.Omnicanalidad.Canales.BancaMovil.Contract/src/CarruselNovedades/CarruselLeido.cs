/*
 * Records when a carousel version was viewed, by timestamp and version string.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades
{
    public class CarruselLeido
    {
        public DateTime FechaVisualizacion { get; set; }
        public string Version { get; set; }
    }
}
