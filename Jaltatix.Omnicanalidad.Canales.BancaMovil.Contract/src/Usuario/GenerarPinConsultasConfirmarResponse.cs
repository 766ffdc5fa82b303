/*
 * Reports confirmation failure through its own Error flag and message, not through
 * BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GenerarPinConsultasConfirmarResponse
    {
        public bool Error { get; set; }
        public string ErrorMsg { get; set; }
    }
}
