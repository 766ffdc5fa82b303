/*
 * Carries the home-insurance data forward to the signing step. The detail screen's
 * ContinuarCommand fills it from its own input before navigating.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using Newtonsoft.Json;
using Refit;
using System.Timers;

namespace TorteZa.Core.ViewModels
{
	public class ContratacionHogarFirmaViewModelArgs : BaseViewModelArgs
	{

		public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }
	}
}
