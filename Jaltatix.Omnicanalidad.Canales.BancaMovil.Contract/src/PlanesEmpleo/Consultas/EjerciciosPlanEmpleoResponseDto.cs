namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Return of an employment plan over one period.
    /// </summary>
    public class EjerciciosPlanEmpleoResponseDto
    {
        public TipoEjercicioPlanesEmpleo Tipo { get; set; }
        public float Rentabilidad { get; set; }
        public string FechaInicioEjercicio { get; set; }
        public string FechaFinEjercicio { get; set; }
    }
}
