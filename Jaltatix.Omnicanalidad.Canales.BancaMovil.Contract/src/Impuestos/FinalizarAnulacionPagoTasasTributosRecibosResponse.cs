/*
 * Outcome of signing a cancellation: the signing state, message and title, plus
 * DatosExtraFinalizarAnulacion details.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class FinalizarAnulacionPagoTasasTributosRecibosResponse
    {
        public DatosExtraFinalizarAnulacion DatosExtras { get; set; }
        public EstadoFirmaImpuestos EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
