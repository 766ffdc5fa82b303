/*
 * Messenger message telling subscribers whether to show or hide the operate-menu button bar,
 * carried in MostrarMenu.
 */
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages
{
    public class MostrarOcultarBotoneraMenuOperarMessage : MvxMessage
    {
        public bool MostrarMenu { get; set; }
    
        public MostrarOcultarBotoneraMenuOperarMessage(object sender, bool mostrar) : base(sender)
        {
            MostrarMenu = mostrar;
        }
    }
}
