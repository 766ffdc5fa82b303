/*
 * MvvmCross messenger message with no data; only the sender reference reaches subscribers.
 */
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages;

public class FireRecalculateMenuMessage : MvxMessage
{
    public FireRecalculateMenuMessage(object sender) : base(sender)
    {
    }
}
