/*
 * MvvmCross messenger message carrying a sequence of Enlace items as Operaciones; the constructor
 * keeps the sequence reference as given, so a lazy query is only evaluated when subscribers
 * enumerate it.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Plugin.Messenger;
using System.Collections;
using System.Collections.Generic;

namespace TorteZa.Core.Messages;

public class MenuOperarOperativasMessage : MvxMessage
{
	public MenuOperarOperativasMessage(object sender, IEnumerable<Enlace> enlaces)
		: base(sender)
	{
		Operaciones = enlaces;
	}

    public IEnumerable<Enlace> Operaciones { get; set; }
}
