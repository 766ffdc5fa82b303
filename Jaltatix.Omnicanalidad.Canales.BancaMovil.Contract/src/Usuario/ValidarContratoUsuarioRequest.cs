/*
 * Sends a user and a contract to be validated together.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class ValidarContratoUsuarioRequest
    {
        public string Usuario { get; set; }
        public string Contrato { get; set; }
    }
}
