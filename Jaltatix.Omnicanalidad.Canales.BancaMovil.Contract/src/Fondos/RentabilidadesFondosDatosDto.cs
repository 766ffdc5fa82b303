namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Returns of one fund of the account over several periods.
    /// </summary>
    public class RentabilidadesFondosDatosDto : RentabilidadesCuentaDatosDto
    {
        public string ClaveValor { get; set; }
        public string NombreFondo { get; set; }
    }
}
