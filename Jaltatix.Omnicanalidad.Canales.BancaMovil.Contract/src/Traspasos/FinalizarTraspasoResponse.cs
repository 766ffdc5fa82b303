/*
 * Result of finishing a transfer between accounts: error flag, error message and message title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos
{
    public partial class FinalizarTraspasoResponse : BaseApiResponse
    {
		public bool Error { get; set; }

		public string ErrorMessage { get; set; }


		public string TituloMensaje { get; set; }
	}
}
