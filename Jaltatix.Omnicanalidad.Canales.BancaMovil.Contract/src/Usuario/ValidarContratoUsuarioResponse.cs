/*
 * Valido carries the check's result, while Rejected reports a refused call separately.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class ValidarContratoUsuarioResponse : BaseApiResponse
    {
        public bool Valido { get; set; }
    }
}
