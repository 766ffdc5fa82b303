/*
 * Client figures: three decimal amounts plus RiesgoTelefonico, which is kept as free text rather
 * than as a number or enum.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ClienteDto
    {
        public decimal CuotaDisponible { get; set; }
        public string RiesgoTelefonico { get; set; }
        public decimal ConsumoTotal { get; set; }
        public decimal ConsumoTotalDispuesto { get; set; }
    }
}
