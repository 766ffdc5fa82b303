/*
 * Shows the result screen at the end of creating a periodic savings goal and routes the user on
 * from it. Initialize reads HasError from the navigation arguments, picks the success or error
 * title and description, and records the matching analytics state. The HasError setter refreshes
 * the enabled state of two commands so that exactly one of them is usable: VerResumenCommand opens
 * the summary on success, and VolverCommand returns to MisFinanzasViewModel on failure.
 * CerrarCommand and back navigation always go to that same goals tab, and DescargarAnexoCommand
 * fetches and opens the creation receipt as a PDF.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.ViewModels;


namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPeriodicoConfirmacionViewModel : BaseWizardViewModel<CrearMetaAhorroPeriodicoConfirmacionViewModelArgs>
    {
		/// <summary>
		/// Each command is created on first access by its property getter and kept here, so every
		/// binding reuses the same instance.
		/// </summary>
		private IMvxAsyncCommand _verResumenCommand;
		private IMvxAsyncCommand _volverCommand;
		private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand descargarAnexoCommand;
		/// <summary>
		/// Backing field for HasError, read by both CanExecute methods.
		/// </summary>
		private bool hasError;

		private string titulo;

		private string descripcion;

        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Back navigation is overridden to open MisFinanzasViewModel with the goals tab selected,
        /// the same destination as VolverCommand and CerrarCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

		public CrearMetaAhorroPeriodicoConfirmacionViewModel()
		{
		}

		public override async Task Initialize()
        {
            // Base initialization runs outside the try, so its exceptions reach the caller instead
            // of HandleTalvotixError.
            await base.Initialize();
            try
            {
                IsBusy = true;
                // Keeps IsBusy true for at least one second before any text is filled in.
                await Task.Delay(1000);

                // Setting HasError here also raises CanExecuteChanged on VerResumenCommand and
                // VolverCommand. A null InputParameter throws, is handled below, and the finally
                // block still clears the busy flag.
                HasError = InputParameter.HasError;
                if (!HasError)
                {
                    // The localized keys depend on the result: Titulo and Descripcion on success,
                    // TituloError and DescripcionError on failure.
                    Titulo = GetLocalizedText("Titulo");
                    Descripcion = GetLocalizedText("Descripcion");
                    RegistrarOK();
                }
                else
                {
                    Titulo = GetLocalizedText("TituloError");
                    Descripcion = GetLocalizedText("DescripcionError");
                    // The analytics error text is the localized error description, not an
                    // exception message.
                    RegistrarError(Descripcion);
                }
			}
			catch (Exception ex)
			{
                // The second argument differs from the command handlers, which call
                // HandleTalvotixError without it.
                await HandleTalvotixError(ex, true);
			}
			finally
            {
                IsBusy = false;
            }
		}

		#region VerResumenCommand

		public IMvxAsyncCommand VerResumenCommand
		{
			get
			{
				// CanExecuteVerResumenCommand makes this command available only when HasError is
				// false.
				_verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand (ExecuteVerResumenCommand, CanExecuteVerResumenCommand);
                return _verResumenCommand;
			}
		}

		private async Task ExecuteVerResumenCommand()
		{
			try
			{
				// Passes the operation id, goal and Flat data from this screen's arguments on to
				// the summary screen unchanged.
				CrearMetaAhorroPeriodicoResumenViewModelArgs crearMetaAhorroPeriodicoResumenViewModelArgs = new CrearMetaAhorroPeriodicoResumenViewModelArgs()
				{
					IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    Flat = InputParameter.Flat
				};

                await _navigationService.Navigate<CrearMetaAhorroPeriodicoResumenViewModel, CrearMetaAhorroPeriodicoResumenViewModelArgs>(crearMetaAhorroPeriodicoResumenViewModelArgs);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

		private bool CanExecuteVerResumenCommand()
		{
			return !HasError;
		}

		#endregion

		#region VolverCommand

		public IMvxAsyncCommand VolverCommand
		{
			get
			{
				_volverCommand = _volverCommand ?? new MvxAsyncCommand(ExecuteVolverCommand, CanExecuteVolverCommand);
				return _volverCommand;
			}
		}

		private async Task ExecuteVolverCommand()
		{
			try
			{
				var args = new MisFinanzasViewModelArgs()
				{
					TabMetaSeleccionado = true
				};

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

		private bool CanExecuteVolverCommand()
		{
			// Enabled only on failure, the inverse of CanExecuteVerResumenCommand.
			return HasError;
		}

		#endregion

		#region CerrarCommand

		public IMvxAsyncCommand CerrarCommand
		{
			get
			{
				// No CanExecute is supplied, so closing is available whether or not the operation
				// failed.
				_cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(ExecuteCerrarCommand);
				return _cerrarCommand;
			}
		}

		private async Task ExecuteCerrarCommand()
		{
			try
			{
				 var args = new MisFinanzasViewModelArgs()
				 {
				   TabMetaSeleccionado = true
				 };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);

			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

        #endregion

        #region DescargarAnexoCommand
        public IMvxAsyncCommand DescargarAnexoCommand
		{
			get
			{
                descargarAnexoCommand = descargarAnexoCommand ?? new MvxAsyncCommand(ExecuteDescargarAnexoCommand);
				return descargarAnexoCommand;
			}
		}

		private async Task ExecuteDescargarAnexoCommand()
		{
			try
			{
				// Uses IsBusyDocumento rather than IsBusy, giving the download its own busy flag.
				// The finally block clears it even when the request or the PDF opening throws.
				this.IsBusyDocumento = true;

                // IdOperacion is parsed as a Guid here; a null or malformed value throws and ends
                // up in HandleTalvotixError with no PDF opened.
                var response = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().GetJustificanteCreacionMeta(new Guid(InputParameter.IdOperacion));

                // The file name is NombreDocumento, an underscore, the device's local current date
                // as eight digits in ddMMyyyy order, then .pdf.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Justificante, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));

            }
			catch (Exception ex)
			{
                await HandleTalvotixError(ex);
			}
			finally
			{
				this.IsBusyDocumento = false;
			}
		}

        #endregion
		/// <summary>
		/// The setter calls the VerResumenCommand and VolverCommand getters, which also creates
		/// those commands if no binding has requested them yet.
		/// </summary>
		public bool HasError
		{
			get => hasError;
			set
			{
				SetProperty(ref hasError, value);
				VerResumenCommand.RaiseCanExecuteChanged();
				VolverCommand.RaiseCanExecuteChanged();
			}
		}

		public string Titulo
        {
            get => titulo;
			set
			{
				SetProperty(ref titulo, value);
			}
        }

		public string Descripcion
        {
            get => descripcion;
			set
			{
				SetProperty(ref descripcion, value);
			}
        }

		#region DataLayer

		/// <summary>
		/// Returns null. This screen reports its analytics through TrackState in RegistrarOK or
		/// RegistrarError instead.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

		/// <summary>
		/// Records the completed state: step 10, status completado and event 13 tagged with the
		/// transaction id. Flat values use null-conditional access, so a missing Flat passes nulls
		/// to the builder instead of throwing.
		/// </summary>
		private void RegistrarOK()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "crear meta", "10 operacion ok", "", "")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessTerm("periodico")
                .WithProductArea("particulares")
                .WithProductType("cuentas")
                .WithProcessStep("10")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessStatus("completado")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
		}

        /// <summary>
        /// Records the failure with the given text both in the fifth subsection slot and as the
        /// page content type. For example, a description X becomes error:X. No step, status or
        /// event is added.
        /// </summary>
        private void RegistrarError(string error)
        {
			TrackState(new DataLayerBuilder()
					.WithSubsections("mis finanzas", "mis metas", "crear meta", "error", error, "")
					.WithPageContentType("error:" + error)
					.WithProductType("cuentas")
					.WithProductCode(InputParameter?.Flat?.ProductCode)
					.WithProcessType("operativa cliente")
					.WithProcessName(InputParameter?.Flat?.ProcessName)
					.WithProcessTerm("periodico")
					.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
					.WithTransactionID(InputParameter?.Flat?.TransactionId)
					.Build());
		}

		#endregion


	}
}
