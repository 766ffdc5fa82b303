/*
 * Detail of a cancelled transfer movement. It holds the transfer, a financing flag, the
 * cancellation, and the channel. Signing data appears twice, as DatosFirmaDto and as DatosFirma
 * under DatosFirmaV2. Four flags say whether signing, deleting, repeating and cancelling are
 * allowed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetDetalleMovimientoTransferenciaAnuladaResponse
    {
        public DetalleAnularTransferenciaDto Transferencia { get; set; }
        public bool TieneFinanciacion { get; set; }
        public AnulacionDto Anulacion { get; set; }
        public DatosFirmaDto DatosFirma { get; set; }
        public DatosFirma DatosFirmaV2 { get; set; }
        public string Canal { get; set; }
        public bool PermiteFirmar { get; set; }
        public bool PermiteBorrar { get; set; }
        public bool PermiteRepetir { get; set; }
        public bool PermiteAnulacion { get; set; }
    }
}
