/*
 * Carries the card and the opaque Flat value to the signature screen.
 * ConsultarDatosDetalleViewModel fills both from its own arguments.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using MvvmCross;

namespace TorteZa.Core.ViewModels;

	public class ConsultarDatosFirmaViewModelArgs : BaseViewModelArgs
	{
		public TarjetasItemViewModel Tarjeta { get; set; }
        public object Flat { get; set; }
    }
