/*
 * MvvmCross messenger message that may carry a FilterCorrespondenciaItemViewModel; the sender-only
 * constructor leaves Item null, so subscribers must allow for that.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages;

public class FilterClickedMessage : MvxMessage
{
	public FilterCorrespondenciaItemViewModel Item { get; set; }

	public FilterClickedMessage(object sender, FilterCorrespondenciaItemViewModel item)
		: base(sender)
	{
		Item = item;
	}
	public FilterClickedMessage(object sender )
		: base(sender)
	{
	}
}
