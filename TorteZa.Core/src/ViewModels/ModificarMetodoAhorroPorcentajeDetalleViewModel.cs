/*
 * Shows the details of the modified percentage-of-income saving before signing: holder name,
 * linked account, percentage, maximum saving limit and start date. Initialize builds all of these
 * from the transfer in the arguments. The confirm command passes the same goal, method id,
 * transfer, IBAN and Flat on to the signing screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Filled by the previous wizard step; Iban and the transfer have internal setters, so only
    /// code in this assembly can assign them.
    /// </summary>
    public class ModificarMetodoAhorroPorcentajeDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid MetodoAhorroId { get; set; }
        public string Iban { get; internal set; }
        public AhorroPorcentualIngreso TransferenciaMetaModificada { get; internal set; }
    }

    public class ModificarMetodoAhorroPorcentajeDetalleViewModel : BaseWizardViewModel<ModificarMetodoAhorroPorcentajeDetalleViewModelArgs>
	{
		public override bool OcultarToolbarInferior => true;
		private IMvxAsyncCommand _confirmarCommand;
		private string titular;
		private string cuentaAsociada;
		private string _Porcentaje;
		private AmountViewModel _Limite;
		private string fechaInicioAportacion;

		#region Ciclo Vida

		public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                
				// Cargamos los datos del traspaso que nos vienen en el objeto origen
				var trasferenciaSeleccionada = InputParameter?.TransferenciaMetaModificada;
				// With no transfer the detail fields stay null, yet the title is still set and the
				// confirm command stays enabled.
				if (trasferenciaSeleccionada != null)
                {
					Titular = App.Usuario.NombreCompleto;
					CuentaAsociada = InputParameter?.Iban;
					// Shown as the number, a space and a percent sign, so a Porcentaje of 10 gives
					// 10 %.
					Porcentaje = $"{trasferenciaSeleccionada.Porcentaje} %";
					// Converted to double for AmountViewModel and shown with the euro symbol.
					Limite = new AmountViewModel(Convert.ToDouble(trasferenciaSeleccionada.LimiteAhorroMaximo), "€");
					// In .NET custom formats the slash is the current culture's date separator, so
					// it may not print as a slash in every culture.
					FechaInicioAportacion = trasferenciaSeleccionada.FechaInicio.ToString("dd/MM/yyyy");

                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
		#endregion
		#region Comandos
		public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(
		 async () =>
		 {
			 await ExecuteContinuarCommand();
		 },
		 () =>
		 {
			 return CanExecuteContinuarCommand();
		 }));

		private async Task ExecuteContinuarCommand()
		{
			try
			{
				var Parametros = new ModificarMetodoAhorroPorcentajeFirmaViewModelArgs()
				{
					Meta = InputParameter.Meta,
					MetodoAhorroId = InputParameter.MetodoAhorroId,
					TransferenciaMetaModificada = InputParameter.TransferenciaMetaModificada,
					Iban = InputParameter?.Iban,
                    Flat = InputParameter?.Flat
				};
				await _navigationService.Navigate<ModificarMetodoAhorroPorcentajeFirmaViewModel,ModificarMetodoAhorroPorcentajeFirmaViewModelArgs>(Parametros);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		/// <summary>
		/// Always true, so confirming needs no prior check on this screen.
		/// </summary>
		private bool CanExecuteContinuarCommand()
		{
			return true;
		}
		#endregion

		#region Propiedades
		public string Titular
		{
			get => titular;
			set => SetProperty(ref titular, value);
		}

		public string CuentaAsociada
		{
			get => cuentaAsociada;
			set => SetProperty(ref cuentaAsociada, value);
		}

		public string Porcentaje
		{
			get => _Porcentaje;
			set => SetProperty(ref _Porcentaje, value);
		}

		public AmountViewModel Limite
		{
			get => _Limite;
			set => SetProperty(ref _Limite, value);
		}

		public string FechaInicioAportacion
		{
			get => fechaInicioAportacion;
			set => SetProperty(ref fechaInicioAportacion, value);
		}
		#endregion
	}
}
