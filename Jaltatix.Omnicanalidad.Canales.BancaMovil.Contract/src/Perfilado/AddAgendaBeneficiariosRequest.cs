/*
 * Request body that carries one beneficiary record to add to the agenda.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class AddAgendaBeneficiariosRequest
    {
        public AgendaBeneficiarioAddDto Beneficiario { get; set; }
    }
}
