namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Return of an employment plan over one period.
    /// </summary>
    public class EjerciciosPlanEmpleoResponseDto
    {
        public string FechaInicioEjercicio { get; set; }
        public string FechaFinEjercicio { get; set; }
    }
}
