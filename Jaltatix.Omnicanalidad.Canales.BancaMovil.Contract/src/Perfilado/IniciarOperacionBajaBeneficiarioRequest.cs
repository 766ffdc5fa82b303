/*
 * Request that starts removing a beneficiary, chosen only by its agenda record Id.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class IniciarOperacionBajaBeneficiarioRequest
    {
        public int IdRegistroAgendaBeneficiario { get; set; }
    }
}
