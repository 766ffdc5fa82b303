/*
 * MvvmCross messenger message that carries a single boolean, Arg, from its sender.
 */
namespace TorteZa.Core.Messages;

using MvvmCross.Plugin.Messenger;

public class BoolMessage : MvxMessage
{
    public bool Arg { get; set; }

    public BoolMessage(object sender, bool arg) : base(sender)
    {
        Arg = arg;
    }
}
