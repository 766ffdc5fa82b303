/*
 * Payload-free MvvmCross messenger message; subscribers get nothing but the publishing sender.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages;

public class HideKeyboardMessage : MvxMessage
{
	public HideKeyboardMessage(object sender)
		: base(sender)
	{ }
}
