namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Share of a fund invested in one country.
    /// </summary>
    public class PaisFondo
    {
        public string Nombre { get; set; }
        public string CodigoISO { get; set; }
        public decimal? Porcentaje { get; set; }
    }
}
