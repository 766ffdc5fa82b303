namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// One slice of the chart of own and third-party funds.
    /// </summary>
    public class GraficaFondosTalvotixYTerceros
    {
        public string Nombre { get; set; }
        public decimal Porcentaje { get; set; }
    }
}
