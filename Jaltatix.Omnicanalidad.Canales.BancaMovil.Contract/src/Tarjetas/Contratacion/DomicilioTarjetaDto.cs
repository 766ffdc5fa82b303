/*
 * Address choice for a card party: address indicator and correspondence relation strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class DomicilioTarjetaDto
    {
        public string IndicadorDomicilio { get; set; }
        public string RelacionCorrespondencia { get; set; }
    }
}
