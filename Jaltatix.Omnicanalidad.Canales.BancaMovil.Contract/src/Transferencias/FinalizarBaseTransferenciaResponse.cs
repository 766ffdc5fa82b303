/*
 * Finishing result for a transfer: a message title, an error message and an error flag. It does
 * not build on BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class FinalizarBaseTransferenciaResponse
    {
        public string TituloMensaje { get; set; }

        public string ErrorMessage { get; set; }

        public bool Error { get; set; }
    }
}
