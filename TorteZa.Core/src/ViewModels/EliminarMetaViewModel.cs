/*
 * Drives the first screen of a wizard that deletes a savings goal ("meta"), taking the goal from
 * the wizard's input argument. Initialize loads the user's operable accounts, copies the goal's
 * figures into bindable properties and opens step 1. It then creates the analytics record and
 * sends the start-of-process event. The user picks a destination account with
 * SeleccionarCuentaCommand and confirms with SiguientePaso1Command. FirmarCommand then hands the
 * goal, the chosen account's IBAN and number, and the analytics record to
 * EliminarMetaDetalleViewModel. Continuar gates signing, and the CuentaSeleccionada and Continuar
 * setters re-evaluate the commands that depend on them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class EliminarMetaViewModel : BaseWizardViewModel<EliminarMetaViewModelArgs>
	{
		/// <summary>
		/// Analytics record shared across the flow; filled in by FirmarCommand and passed on to the
		/// detail screen.
		/// </summary>
		private PropiedadesFlat _flat;

		private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
		private IMvxAsyncCommand _siguientePaso1Command;
		private IMvxAsyncCommand _firmarCommand;
		private bool paso1Expanded;
		private string cuentaMeta;
		private bool cuentaMetaSeleccionada;
		private List<CuentaItemViewModel> cuentas;
		private CuentaItemViewModel cuentaSeleccionada;
		private string nombre;
		private string ahorroStr;
		private string objetivoStr;
		private AmountViewModel importeAhorro;
		private bool _sinAhorros;
		private string _aviso;
		private AmountViewModel importe;
		private string fechaLimite;
		/// <summary>
		/// True once signing may proceed; FirmarCommand can execute only while this is true.
		/// </summary>
		private bool continuar;
		private double avaibleLimitPercent;
		private byte[] _imagenMeta;

		public override bool OcultarToolbarInferior
		{
			get
			{
				return false;
			}
		}

		public EliminarMetaViewModel()
		{
		}

		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");

				// Accounts must be loaded before CargarDatos, because a goal with no savings
				// preselects the first loaded account.
				await LoadCuentas();
				CargarDatos();
				Paso1Expanded = true;

				// Created before IniciarEliminarMetaAdobe so the event can read its TransactionId;
				// created after the data load, so a failure there leaves it null.
				this._flat = new PropiedadesFlat();
				IniciarEliminarMetaAdobe();
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private async Task LoadCuentas()
		{
			var listCuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

			this.CuentaMeta = this.InputParameter?.Meta?.CuentaMeta;

			if (listCuentas != null && listCuentas.Any())
			{
				// Keeps only accounts that are both operable and consultable, and excludes mode
				// "90". Cuentas stays null when the service returns null or nothing.
				this.Cuentas = MappingCuentas(listCuentas
					.Where(c => c.EsOperable && c.EsConsultable && c.Modo != "90")
					.ToList());
			}
		}

		private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
		{
			List<CuentaItemViewModel> cuentaItems = new List<CuentaItemViewModel>();
			// Builds a fresh, unselected list item per account; the balance is wrapped in an
			// AmountViewModel with the account's currency symbol.
			foreach (var cuentaManagerModel in cuentaManagerModels)
			{
				var cuentaItem = new CuentaItemViewModel()
				{
					Alias = cuentaManagerModel.Alias,
					CodigoMoneda = cuentaManagerModel.CodigoMoneda,
					Iban = cuentaManagerModel.Iban,
					NumCuenta = cuentaManagerModel.Numero,
					IdBanco = cuentaManagerModel.IdBanco,
					IdInternoCuenta = cuentaManagerModel.IdInternoCuenta,
					IsSelected = false,
					SaldoCapital = new AmountViewModel(cuentaManagerModel.SaldoCapital, cuentaManagerModel.SimboloMoneda),
					SimboloMoneda = cuentaManagerModel.SimboloMoneda,
				};

				cuentaItems.Add(cuentaItem);
			}
			return cuentaItems;
		}

		private void CargarDatos()
		{
			this.Nombre = this.InputParameter?.Meta?.Nombre;
			this.AhorroStr = this.InputParameter?.Meta?.AhorroStr;
			this.ObjetivoStr = this.InputParameter?.Meta?.ObjetivoStr;
			this.ImporteAhorro = this.InputParameter?.Meta?.ImporteAhorro;
			this.Importe = this.InputParameter?.Meta?.Importe;
			// A missing savings amount counts as no savings, as does an amount of 0. For example,
			// a goal with ImporteAhorro.Amount = 0 sets SinAhorros to true.
			this.SinAhorros = this.ImporteAhorro == null || this.ImporteAhorro.Amount == 0;
			if (this.SinAhorros)
			{
				// With no savings, step 1 is skipped: the first account is preselected, and
				// signing is allowed only if such an account exists.
				this.CuentaSeleccionada = this.Cuentas?.FirstOrDefault();
				this.Continuar = this.CuentaSeleccionada != null;
			}
			// Picks the notice text that matches the savings case computed above.
			this.Aviso = this.SinAhorros ? GetLocalizedText("InfoSinAhorros") : GetLocalizedText("InfoConAhorros");
			this.FechaLimite = this.InputParameter?.Meta?.FechaLimiteStr;
			this.AvaibleLimitPercent = InputParameter.Meta.AvaibleLimitPercent;
			this.ImagenMeta = this.InputParameter?.Meta?.ImagenMeta;
		}

		#region SeleccionarCuentaCommand
		public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand
			?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
				(cuenta) => CanExecuteSeleccionarCuentaCommand()
			));

		private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
		{
			try
			{
				// Clears every item's selection first, so at most one account is marked as
				// selected.
				foreach (var item in this.Cuentas)
				{
					item.IsSelected = false;
				}
				cuenta.IsSelected = true;
				this.CuentaSeleccionada = cuenta;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteSeleccionarCuentaCommand()
		{
			return true;
		}
		#endregion

		#region SiguientePaso1Command
		public IMvxAsyncCommand SiguientePaso1Command => _siguientePaso1Command
			?? (_siguientePaso1Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso1Command(),
				() => CanExecuteSiguientePaso1Command()
			));

		private async Task ExecuteSiguientePaso1Command()
		{
			try
			{
				// Collapses step 1 and unlocks signing. Can only run while an account is selected,
				// per CanExecuteSiguientePaso1Command.
				Paso1Expanded = false;
				this.Continuar = true;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteSiguientePaso1Command()
		{
			return this.CuentaSeleccionada != null;
		}
		#endregion

		#region FirmarCommand
		public IMvxAsyncCommand FirmarCommand => _firmarCommand
			?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
				() => CanExecuteFirmarCommand()
			));

		private async Task ExecuteFirmarCommand()
		{
			try
			{
				// CuentaSeleccionada is set whenever Continuar became true through either path
				// (step-1 confirmation or the no-savings preselection).
				string iban = this.CuentaSeleccionada.Iban;
				string numCuenta = this.CuentaSeleccionada.NumCuenta;

				this._flat.ProcessOrigin = "menu operativas";
				// Fills in the analytics fields the detail screen needs before the record is
				// handed over.
				this._flat.ProcessTerm = this.InputParameter?.Meta?.Categoria.ToString();
				this._flat.ProductCode = this.InputParameter?.Meta?.CuentaMeta;
				this._flat.ProductName = "cuenta ahorro metas";

				// The detail screen receives the same goal instance and the same analytics record,
				// not copies made here.
				await _navigationService.Navigate<EliminarMetaDetalleViewModel,	EliminarMetaDetalleViewModelArgs>(
					new EliminarMetaDetalleViewModelArgs()
					{
						Meta = InputParameter.Meta,
						Iban = iban,
						NumCuenta = numCuenta,
						Flat = this._flat
					});
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteFirmarCommand()
		{
			return Continuar;
		}
		#endregion

		public bool Paso1Expanded {
			get { return paso1Expanded; }
			set { SetProperty(ref paso1Expanded, value); }
		}

		public string CuentaMeta
		{
			get { return cuentaMeta; }
			set { SetProperty(ref cuentaMeta, value); }
		}

		public bool CuentaMetaSeleccionada
		{
			get { return cuentaMetaSeleccionada; }
			// Notifies FirmarCommand even though its CanExecute reads only Continuar.
			set { SetProperty(ref cuentaMetaSeleccionada, value); FirmarCommand.RaiseCanExecuteChanged(); }
		}

		public List<CuentaItemViewModel> Cuentas {
			get { return cuentas; }
			set { SetProperty(ref cuentas, value); }
		}

		public CuentaItemViewModel CuentaSeleccionada {
			get { return cuentaSeleccionada; }
			// Changing the account re-evaluates both step-1 confirmation and signing, so bound
			// buttons enable or disable immediately.
			set { SetProperty(ref cuentaSeleccionada, value); this.SiguientePaso1Command.RaiseCanExecuteChanged(); this.FirmarCommand.RaiseCanExecuteChanged(); }
		}

		public string Nombre {
			get { return nombre; }
			set { SetProperty(ref nombre, value); }
		}
		
		public string AhorroStr {
			get { return ahorroStr; }
			set { SetProperty(ref ahorroStr, value); }
		}

		public string ObjetivoStr {
			get { return objetivoStr; }
			set { SetProperty(ref objetivoStr, value); }
		}

		public AmountViewModel ImporteAhorro {
			get { return importeAhorro; }
			set { SetProperty(ref importeAhorro, value); }
		}

		public bool SinAhorros
		{
			get { return _sinAhorros; }
			set { SetProperty(ref _sinAhorros, value); }
		}

		public string Aviso
		{
			get { return _aviso; }
			set { SetProperty(ref _aviso, value); }
		}

		public AmountViewModel Importe {
			get { return importe; }
			set { SetProperty(ref importe, value); }
		}

		public string FechaLimite {
			get { return fechaLimite; }
			set { SetProperty(ref fechaLimite, value); }
		}

		public bool Continuar {
			get { return continuar; }
			// Re-evaluates FirmarCommand so the sign button follows this flag.
			set { SetProperty(ref continuar, value); FirmarCommand.RaiseCanExecuteChanged(); }
		}

		public double AvaibleLimitPercent {
			get { return avaibleLimitPercent; }
			set { SetProperty(ref avaibleLimitPercent, value); }
		}

		public byte[] ImagenMeta
		{
			get { return _imagenMeta; }
			// Set only from the goal's data inside this view model.
			private set { SetProperty(ref _imagenMeta, value); }
		}

		/// <summary>
		/// Returns null; this screen reports its analytics through TrackState in
		/// IniciarEliminarMetaAdobe instead.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
		{
			return null;
		}

		private void IniciarEliminarMetaAdobe()
		{
			// Sends the step-1 "started" state of the delete-goal process, using the goal's
			// account code and category and the record's TransactionId.
			TrackState(new AdobeAnalyticsService.DataLayerBuilder()
				.WithSubsections("mis finanzas", "mis metas", "eliminar meta", "1 inicio", "", "")
				.WithProductName("cuenta ahorro metas")
				.WithProductType("cuentas")
				.WithProductCode(InputParameter?.Meta?.CuentaMeta)
				.WithTransactionID(_flat?.TransactionId)
				.WithProcessStep("1")
				.WithProcessType("operativa cliente")
				.WithProcessName("eliminar meta")
				.WithProcessStatus("iniciado")
				.WithProcessTerm(InputParameter?.Meta?.Categoria.ToString())
				.WithProcessOrigin("menu operativas")
				.WithEvent(1, _flat?.TransactionId)
				.Build());
		}
	}
}
