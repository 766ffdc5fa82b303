/*
 * Outcome of signing a payment: the signing state, message and title, plus DatosExtraFinalizar
 * details.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class FinalizarPagoTasasTributosRecibosResponse
    {
        public EstadoFirmaImpuestos EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }

        public DatosExtraFinalizar DatosExtras { get; set; }
    }
}
