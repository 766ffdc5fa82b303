/*
 * Holds limit figures as decimals plus a SinLimites flag; nothing here checks Acumulado or
 * AcumuladoContrato against Limite.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Models
{
    public class LimiteDto
    {
        public decimal AcumuladoContrato { get; set; }

        public decimal Limite { get; set; }
        
        public decimal Acumulado { get; set; }
        
        public bool SinLimites { get; set; }
    }
}
