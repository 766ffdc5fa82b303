/*
 * Reports with a single flag whether the conversation was modified.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ModificarConversacionResponse
    {
        public bool Modificado { get; set; }
    }
}
