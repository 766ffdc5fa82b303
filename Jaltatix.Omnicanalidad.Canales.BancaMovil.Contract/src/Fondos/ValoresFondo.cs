namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Share of a fund held in one security.
    /// </summary>
    public class ValoresFondo
    {
        public string Nombre { get; set; }
        public decimal? Porcentaje { get; set; }
    }
}
