/*
 * Basic card data for contracting: which parties and options are required or admitted, plus
 * correspondence relation, card type and agreement.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class GetDatosBasicosTarjetaResponse
    {
        public bool RequiereTitular { get; set; }
        public bool RequiereDisponente { get; set; }
        public bool IndicadorContratoINE { get; set; }
        public bool AdmiteCuentaTarjeta { get; set; }
        public bool AdmiteEnvioDomicilio { get; set; }
        /// <summary>
        /// A string, the same type as DomicilioTarjetaDto.RelacionCorrespondencia.
        /// </summary>
        public string RelacionCorrespondencia { get; set; }

        public string TipoTarjeta { get; set; }

        public string Convenio { get; set; }
    }
}
