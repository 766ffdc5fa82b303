/*
 * Holds an hour and a minute as two ints, with no range check.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class TimeStampFondo
    {
        public int Hora { get; set; }

        public int Minuto { get; set; }
    }
}
