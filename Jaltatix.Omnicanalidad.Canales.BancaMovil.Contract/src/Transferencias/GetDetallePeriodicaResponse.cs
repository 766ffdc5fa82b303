/*
 * Detail of a periodic transfer. It holds the operation id and date, the payer, the payee, the
 * operation data, the signing data and an optional expiry date, over BaseApiResponse. Only
 * FechaCaducidad is nullable, so FechaOperacion holds DateTime's default value when unset.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetDetallePeriodicaResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public DateTime FechaOperacion { get; set; }
        public OrdenantePeriodicaDto Ordenante { get; set; }
        public BeneficiarioPeriodicaDto Beneficiario { get; set; }
        public OperacionPeriodicaDetalleDto DatosOperacion { get; set; }
        public DatosFirma DatosFirma { get; set; }
        public DateTime? FechaCaducidad { get; set; }
    }
}
