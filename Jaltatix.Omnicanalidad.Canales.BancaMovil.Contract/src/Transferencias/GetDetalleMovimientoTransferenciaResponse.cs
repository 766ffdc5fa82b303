/*
 * Detail of a transfer movement: the operation, the payer and the payee. Signing data is held
 * twice, as DatosFirmaDto and as DatosFirma under DatosFirmaV2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetDetalleMovimientoTransferenciaResponse
    {
        public MovimientoTransferenciaDto Operacion { get; set; }
        public OrdenanteMovimientoDto Ordenante { get; set; }
        public BeneficiarioMovimientoDto Beneficiario { get; set; }
        public DatosFirmaDto DatosFirma { get; set; }
        public DatosFirma DatosFirmaV2 { get; set; }
    }
}
