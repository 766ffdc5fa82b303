/*
 * Shows the final result of changing a goal's percentage-of-income saving method and offers the
 * follow-up actions. Initialize reads HasError from the arguments and picks the success or error
 * title and description texts. Setting HasError also re-evaluates the commands, so the summary
 * action is enabled only on success and the back action only on error. Back navigation, the back
 * command and the close command all return to the finances screen with the goals tab selected. The
 * download command fetches the operation's receipt and opens it as a PDF.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Filled by the signing step. On failure that step sets only HasError and Flat, so Meta,
    /// IdOperacion and the transfer stay unset and must not be relied on in error mode.
    /// </summary>
    public class ModificarMetodoAhorroPorcentajeConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        /// <summary>
        /// Operation id returned when the change was started; the summary step receives it and the
        /// receipt download parses it as a GUID.
        /// </summary>
        public string IdOperacion { get; set; }
        public bool HasError { get; set; }
        public Guid MetodoAhorroId { get; set; }
        public AhorroPorcentualIngreso TransferenciaMetaModificada { get; internal set; }

    }

    public class ModificarMetodoAhorroPorcentajeConfirmacionViewModel : BaseWizardViewModel<ModificarMetodoAhorroPorcentajeConfirmacionViewModelArgs>
	{
		#region Propiedades
		public override bool OcultarToolbarInferior => true;
        #endregion
        #region Variables
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _volverCommand;
        private IMvxAsyncCommand _cerrarCommand;
		private IMvxAsyncCommand descargarAnexoCommand;

		private bool hasError;
		private string titulo;
		private string descripcion;
        #endregion
        #region Navegacion
        /// <summary>
        /// Back does not return to the signing step; it goes to the goals tab, the same target as
        /// the back and close commands.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                // Volvemos a mis metas
                MisFinanzasViewModelArgs misFinanzasArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion
        #region Ciclo vida
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // HasError must be set before the texts are chosen; its setter also refreshes the
                // CanExecute state of the summary and back commands.
                HasError = InputParameter.HasError;
                if (!HasError)
                {
                    Titulo = GetLocalizedText("Titulo");
                    Descripcion = GetLocalizedText("Descripcion");
                }
                else
                {
                    Titulo = GetLocalizedText("TituloError");
                    Descripcion = GetLocalizedText("DescripcionError");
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
		/// <summary>
		/// Enabled only when HasError is false; forwards the goal, method id, operation id,
		/// modified transfer and Flat to the summary screen.
		/// </summary>
		public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(
			 async () =>
			 {
				 await ExecuteVerResumenCommand();
			 },
			 () =>
			 {
				 return CanExecuteVerResumenCommand();
			 }));

		private async Task ExecuteVerResumenCommand()
		{
			try
			{
				var Parametros = new ModificarMetodoAhorroPorcentajeResumenViewModelArgs()
				{
					Meta = InputParameter.Meta,
					MetodoAhorroId = InputParameter.MetodoAhorroId,
					IdOperacion = InputParameter.IdOperacion,
					TransferenciaMetaModificada = InputParameter?.TransferenciaMetaModificada,
                    Flat = InputParameter?.Flat
                };
				await _navigationService.Navigate<ModificarMetodoAhorroPorcentajeResumenViewModel, ModificarMetodoAhorroPorcentajeResumenViewModelArgs>(Parametros);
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

		/// <summary>
		/// Enabled only when HasError is true, the exact opposite of the summary command, so
		/// exactly one of the two is usable at a time.
		/// </summary>
		public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(
			async () =>
			{
				await ExecuteVolverCommand();
			},
			() =>
			{
				return CanExecuteVolverCommand();
			}));

		private async Task ExecuteVolverCommand()
		{
			try
			{
				// Volvemos a mis metas
				MisFinanzasViewModelArgs misFinanzasArgs = new MisFinanzasViewModelArgs
				{
					TabMetaSeleccionado = true
				};
				await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasArgs);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		private bool CanExecuteVolverCommand()
		{
			return HasError;
		}

		/// <summary>
		/// No CanExecute delegate is given, so closing is available in both the success and error
		/// states.
		/// </summary>
		public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(
		 async () =>
		 {
			 await ExecuteCerrarCommand();
		 },
		 null
		 ));

		private async Task ExecuteCerrarCommand()
		{
			try
			{
				// Volvemos a mis metas
				MisFinanzasViewModelArgs misFinanzasArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

		public IMvxAsyncCommand DescargarAnexoCommand
		{
			get
			{
				descargarAnexoCommand ??= new MvxAsyncCommand(async () => await ExecuteDescargarAnexoCommand());
				return descargarAnexoCommand;
			}
		}

		/// <summary>
		/// Uses IsBusyDocumento rather than IsBusy, and clears it in finally so a failed download
		/// does not leave the indicator on.
		/// </summary>
		private async Task ExecuteDescargarAnexoCommand()
		{
			try
			{
				IsBusyDocumento = true;
				var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
				// new Guid throws if IdOperacion is null or not in a GUID format; that exception
				// lands in the catch and goes to HandleTalvotixError.
				var response = await _operativasMetasManager.GetJustificanteModificarAhorroPorcentual(new System.Guid(this.InputParameter.IdOperacion));
				var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                //Abrimos el anexo
                var nombreDocumento = response.NombreDocumento;
                // The saved name appends the current local date as ddMMyyyy, so a document named
                // Justificante becomes Justificante_ followed by eight digits and .pdf.
                await _documentManager.OpenPdf(response.Justificante, $"{nombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", GetLocalizedText("Anexo"));
          
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        #endregion
        #region Propiedades vista
        /// <summary>
        /// The setter raises CanExecuteChanged on both dependent commands; reading those command
        /// properties here creates them lazily if nothing has bound them yet.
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
            set => SetProperty(ref titulo, value);
        }

        public string Descripcion
        {
            get => descripcion;
            set => SetProperty(ref descripcion, value);
        }
        #endregion

    }
}
