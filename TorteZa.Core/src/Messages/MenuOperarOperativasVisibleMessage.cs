/*
 * MvvmCross messenger message carrying one boolean, OperativasVisible, set from the constructor
 * argument and writable by any holder.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages;

public class MenuOperarOperativasVisibleMessage : MvxMessage
{
	public bool OperativasVisible { get; set; }

	public MenuOperarOperativasVisibleMessage(object sender, bool operativasVisible)
		: base(sender)
	{
		OperativasVisible = operativasVisible;
	}
}
