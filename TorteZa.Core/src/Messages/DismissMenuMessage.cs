/*
 * MvvmCross messenger message with no payload beyond the sender that published it.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages;

public class DismissMenuMessage : MvxMessage
{
	public DismissMenuMessage(object sender)
		: base(sender)
	{ }
}
