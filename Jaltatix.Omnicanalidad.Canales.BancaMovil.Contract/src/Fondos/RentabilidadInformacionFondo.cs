namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Return of a fund over one period; TipoTasa 1 is a simple rate and 2 an annualised (TAE) rate.
    /// </summary>
    public class RentabilidadInformacionFondo
    {
        public int TipoTasa { get; set; }
        public string Periodo { get; set; }
        public decimal? Porcentaje { get; set; }
    }
}
