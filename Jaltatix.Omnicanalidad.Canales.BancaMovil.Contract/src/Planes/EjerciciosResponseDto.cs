/*
 * Return for one period: its kind, a float rate, and start and end dates held as strings, not
 * DateTime.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class EjerciciosResponseDto
    {
        public TipoEjercicioResponseEnum Tipo { get; set; }
        public float Rentabilidad { get; set; }
        public string FechaInicioEjercicio { get; set; }
        public string FechaFinEjercicio { get; set; }
    }
}
