/*
 * One advised operation: a key, a direction and an amount held as an int, so the amount has no
 * fractional part.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.SGV
{
    public class OperacionAsesorada
    {
        public string ClavePIVAL { get; set; }
        public string Sentido { get; set; }
        public int Importe { get; set; }
    }
}
