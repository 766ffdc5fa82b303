namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Periodic contribution plans of a fund account that share one periodicity.
    /// </summary>
    public class PlanesSistematicosResponseDto
    {
        public TipoPeriodicidadFondos Periodicidad { get; set; }
        public List<PlanesSistematicosDto> Agrupacion { get; set; }
    }
}
