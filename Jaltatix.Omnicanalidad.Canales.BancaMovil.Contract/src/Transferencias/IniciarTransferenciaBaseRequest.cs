/*
 * Generic start request for transfers. It holds the payer, the payee, a VerificationOfPayee
 * result, and an operation whose type must derive from OperacionBaseDto. The Dejar pending
 * requests bind that type to a concrete operation class.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class IniciarTransferenciaBaseRequest<TOperacion>
        where TOperacion : OperacionBaseDto
    {
        public UsuarioOrdenanteDto Ordenante { get; set; }

        public UsuarioBeneficiarioDto Beneficiario { get; set; }

        public TOperacion Operacion { get; set; }

        public VerificationOfPayee VoP { get; set; }
    }
}
