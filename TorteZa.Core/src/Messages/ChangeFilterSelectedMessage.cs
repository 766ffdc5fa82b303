/*
 * MvvmCross messenger message that gives subscribers a FilterCorrespondenciaItemViewModel along
 * with the sender; Item is set at construction and can still be written afterwards.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages;


public class ChangeFilterSelectedMessage : MvxMessage
{
	public FilterCorrespondenciaItemViewModel Item { get; set; }

	public ChangeFilterSelectedMessage(object sender, FilterCorrespondenciaItemViewModel item)
		: base(sender)
	{
		Item = item;
	}
}
