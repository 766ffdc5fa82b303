/*
 * Starts adding an email address, flagging whether it becomes principal.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class AltaEmailIniciarRequest
    {
        public string Email { get; set; }
        public bool Principal { get; set; }
    }
}
