/*
 * Messenger message telling subscribers whether to show or hide the top toolbar, carried in
 * Mostrar.
 */
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages
{
    public class MostrarOcultarToolbarSuperiorMessage : MvxMessage
    {
        public bool Mostrar { get; set; }
    
        public MostrarOcultarToolbarSuperiorMessage(object sender, bool visible) : base(sender)
        {
            Mostrar = visible;
        }
    }
}
