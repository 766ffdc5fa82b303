/*
 * One participant of a plans account: participant type and number, Clalf, name, an address
 * indicator, a correspondence-receiver flag and a participation percentage.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class Interviniente
    {
        public string TipoInterviniente { get; set; }
        public int NumeroInterviniente { get; set; }
        public string Clalf { get; set; }
        public string Nombre { get; set; }
        public int IndicadorDomicilio { get; set; }
        public bool IndicadorReceptorCorrespondencia { get; set; }
        public decimal PorcentajeParticipacion { get; set; }
    }
}
