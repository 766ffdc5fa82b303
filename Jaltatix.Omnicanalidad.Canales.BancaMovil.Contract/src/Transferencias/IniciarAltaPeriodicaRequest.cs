/*
 * Request to start setting up a periodic transfer. It holds the payer, the payee, the operation
 * data and a VerificationOfPayee result in VoP.
 */
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class IniciarAltaPeriodicaRequest
    {
        public OrdenantePeriodica Ordenante { get; set; }
        public BeneficiarioPeriodica Beneficiario { get; set; }
        public DatosPeriodica Operacion { get; set; }
        public VerificationOfPayee VoP { get; set; }
    }    
}
