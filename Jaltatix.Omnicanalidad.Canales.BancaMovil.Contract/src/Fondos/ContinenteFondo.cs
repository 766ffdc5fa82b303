/*
 * Describes one continent's share of a fund by Isin, keeping a nullable raw percentage beside a
 * separate formatted text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class ContinenteFondo
    {
        public string Codigo { get; set; }
        public string Isin { get; set; }
        public string Nombre { get; set; }
        public decimal? Porcentaje { get; set; }
        public string PorcentajeFormatted { get; set; }
    }
}
