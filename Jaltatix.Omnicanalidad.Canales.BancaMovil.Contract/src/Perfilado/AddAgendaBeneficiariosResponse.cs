/*
 * Response for adding a beneficiary that has no result fields of its own.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class AddAgendaBeneficiariosResponse
    {
    }
}
