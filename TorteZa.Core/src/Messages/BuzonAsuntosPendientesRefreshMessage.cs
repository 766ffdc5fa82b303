/*
 * MvvmCross messenger message with no payload; subscribers receive only the sender reference.
 */
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages;

public class BuzonAsuntosPendientesRefreshMessage : MvxMessage
{
    public BuzonAsuntosPendientesRefreshMessage(object sender) : base(sender)
    {
    }
}
