/*
 * MvvmCross messenger message carrying one string, passed to the constructor as text and exposed
 * as Numero.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages;

	public class EdicionPaginaResumenItemClickedMessage : MvxMessage
	{
		public EdicionPaginaResumenItemClickedMessage(object sender, string text)
			: base(sender)
		{
        Numero = text;
        }

		public string Numero { get; set; }
	}
