namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Share of a fund invested in one sector; NombreArchivo names the sector's icon.
    /// </summary>
    public class SectorFondo
    {
        public string Nombre { get; set; }
        public string NombreArchivo { get; set; }
        public decimal? Porcentaje { get; set; }
    }
}
