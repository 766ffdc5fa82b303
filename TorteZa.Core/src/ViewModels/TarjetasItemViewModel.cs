/*
 * Bindable item for one card. It holds display data and flags that screens read and, in some
 * cases, write back, such as Plastico and Bin set by the detail screen. The mapping constructor
 * copies a TarjetaManagerModel: it wraps each amount in an AmountViewModel with the card's
 * currency, derives Enabled from operability and visibility, and sets exactly one of the credit,
 * prepaid or other flags. It also sets literal label texts and marks the card as annulled from its
 * situation text. DatosAmpliados is a separate data holder whose setters are internal.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using TorteZa.Core.Services;
using TorteZa.Core.Managers;
using MvvmCross;
using Microsoft.Maui.ApplicationModel;
using static TorteZa.Core.JaltatixManagers.TarjetaManagerModel;
using Microsoft.Maui.ApplicationModel.Communication;
using TorteZa.Core.JaltatixManagers;
using Duende.IdentityModel.Client;
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;

namespace TorteZa.Core.ViewModels
{
	public class TarjetasItemViewModel : ParcialBaseViewModel
	{
		private string _nombre;
		public string Nombre
		{
			get { return _nombre; }
			set { this.SetProperty(ref _nombre, value); }
		}

		private string _numero;
		public string Numero
		{
			get { return _numero; }
			set { this.SetProperty(ref _numero, value); }
		}

		private string _Plastico;
		public string Plastico
		{
			get { return _Plastico; }
			set { SetProperty(ref _Plastico, value); }
		}


		private string _Bin;
		public string Bin
		{
			get { return _Bin; }
			set
			{
				SetProperty(ref _Bin, value);
			}
		}

		private AmountViewModel _Saldo;
		public AmountViewModel Saldo
		{
			get { return _Saldo; }
			set { this.SetProperty(ref _Saldo, value); }
		}

		private AmountViewModel _Disponible;
		public AmountViewModel Disponible
		{
			get { return _Disponible; }
			set { this.SetProperty(ref _Disponible, value); }
		}

		private AmountViewModel _Limite;
		public AmountViewModel Limite
		{
			get { return _Limite; }
			set { this.SetProperty(ref _Limite, value); }
		}

		private bool _Seleccionada;
		public bool Seleccionada
		{
			get { return _Seleccionada; }
			set { this.SetProperty(ref _Seleccionada, value); }
		}

		private TipoTarjeta _Tipo;
		public TipoTarjeta Tipo
		{
			get { return _Tipo; }
			set { this.SetProperty(ref _Tipo, value); }
		}

		private bool _EsPrepagoPropia;
		public bool EsPrepagoPropia
		{
			get { return _EsPrepagoPropia; }
			set { this.SetProperty(ref _EsPrepagoPropia, value); }
		}

		private TarjetaInformacionGeneral _InformacionGeneral;
		public TarjetaInformacionGeneral InformacionGeneral
		{
			get { return _InformacionGeneral; }
			set { this.SetProperty(ref _InformacionGeneral, value); }
		}

		private DatosAmpliados _DatosAmpliados;
		public DatosAmpliados DatosAmpliados
		{
			get { return _DatosAmpliados; }
			set { SetProperty(ref _DatosAmpliados, value); }
		}

		/// <summary>
		/// Pan is kept apart from Numero and is copied straight from the model's Pan.
		/// </summary>
		private string _Pan;
		public string Pan
		{
			get
			{
				return _Pan; 
			}
			set
			{
				SetProperty(ref _Pan, value); 
			}
		}

		/// <summary>
		/// This command is a settable property, not created lazily. It stays null until the owner
		/// of the item assigns one.
		/// </summary>
		private IMvxAsyncCommand<TarjetasItemViewModel> _SeleccionarTarjetaCommand;
		public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand
		{
			get { return _SeleccionarTarjetaCommand; }
			set { this.SetProperty(ref _SeleccionarTarjetaCommand, value); }
		}

		private bool _Enabled;
		public bool Enabled 
		{
			get { return _Enabled; }
			set { this.SetProperty(ref _Enabled, value); }
		}

		private string _Estado;
		public string Estado
		{
			get { return _Estado; }
			set { this.SetProperty(ref _Estado, value); }
		}

		private string _disponibleStr;
		public string DisponibleStr
		{
			get { return _disponibleStr; }
			set { base.SetProperty(ref _disponibleStr, value); }
		}

		private string _limiteStr;
		public string LimiteStr
		{
			get { return _limiteStr; }
			set { base.SetProperty(ref _limiteStr, value); }
		}

		private bool _isPrepago;
		public bool IsPrepago
		{
			get { return _isPrepago; }
			set { base.SetProperty(ref _isPrepago, value); }
		}

		private bool _isCredito;
		public bool IsCredito
		{
			get { return _isCredito; }
			set { base.SetProperty(ref _isCredito, value); }
		}

		private bool _isOther;
		public bool IsOther
		{
			get { return _isOther; }
			set { base.SetProperty(ref _isOther, value); }
		}

		private bool _esAnulada;
		public bool EsAnulada
		{
			get { return _esAnulada; }
			set { base.SetProperty(ref _esAnulada, value); }
		}

		/// <summary>
		/// Leaves every property at its default, including the flags, which stay false.
		/// </summary>
		public TarjetasItemViewModel()
		{
		}
		public TarjetasItemViewModel(TarjetaManagerModel tarjeta)
		{
			Nombre = tarjeta.Alias;
			// The number comes from InformacionGeneral when it is present, otherwise from the
			// model's own Numero.
			Numero = tarjeta.InformacionGeneral == null ? tarjeta.Numero : tarjeta.InformacionGeneral?.Numero;
			Tipo = tarjeta.Tipo;
			// Saldo, Disponible and Limite are each converted to double and paired with the same
			// Moneda.
			Saldo = new AmountViewModel(Convert.ToDouble(tarjeta.Saldo), tarjeta.Moneda);
			InformacionGeneral = tarjeta.InformacionGeneral;
			Disponible = new AmountViewModel(Convert.ToDouble(tarjeta.Disponible), tarjeta.Moneda);
			Limite = new AmountViewModel(Convert.ToDouble(tarjeta.Limite), tarjeta.Moneda);
			Pan = tarjeta.Pan;
			// True only when the card is operable and not hidden. For example, EsOperable true
			// with Oculto true gives false.
			Enabled = tarjeta.EsOperable && !tarjeta.Oculto;

			// Exactly one of IsCredito, IsPrepago and IsOther becomes true. The label texts are
			// fixed Spanish strings, not localized, and they stay null for the "other" type.
			if (tarjeta.Tipo == TipoTarjeta.Credito)
			{
				IsCredito = true;
				DisponibleStr = "Gastado: ";
				LimiteStr = "Límite: ";
			}
			else if (tarjeta.Tipo == TipoTarjeta.Prepago)
			{
				IsPrepago = true;
				DisponibleStr = "Saldo disponible: ";
				LimiteStr = "Límite prepago: ";
			}
			else
			{
				IsOther = true;
			}
			// This check reads the InformacionGeneral property assigned above. It is an exact,
			// case-sensitive comparison, and a null InformacionGeneral leaves EsAnulada false.
			if (InformacionGeneral?.Situacion == "Bloqueada")
			{
				EsAnulada = true;
			}
		}
	}

	/// <summary>
	/// The setters are internal, so only code in this assembly can fill an instance. ImporteMinimo
	/// reuses AmountViewModel, as the card amounts do.
	/// </summary>
	public class DatosAmpliados
	{
		public ModificarModalidadEnum TipoModalidad { get; internal set; }
		public AmountViewModel ImporteMinimo { get; internal set; }
		public int Porcentaje { get; internal set; }
		public string TipoModalidadTitulo { get; internal set; }
		public string PorcentajeTitulo { get; internal set; }
		public string ImporteTitulo { get; internal set; }
	}
}	
