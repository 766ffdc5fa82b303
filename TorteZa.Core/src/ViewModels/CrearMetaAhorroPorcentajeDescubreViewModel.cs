/*
 * Shows the names of the concepts that count toward percentage-of-income saving before the user
 * continues. Initialize fetches the concepts from IConsultasMetasManager and joins their names
 * into Descripcion, with IsBusy set during the load. Both ContinuarCommand and the back action
 * close this view model, sharing one error path.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPorcentajeDescubreViewModelArgs : BaseViewModelArgs
    {
    }

    public class CrearMetaAhorroPorcentajeDescubreViewModel : BaseWizardViewModel<CrearMetaAhorroPorcentajeDescubreViewModelArgs>
    {
        #region override
        public override bool OcultarToolbarInferior => true;
        #endregion
        public CrearMetaAhorroPorcentajeDescubreViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // A failed call throws into the catch block, which passes the error to
                // HandleTalvotixError, and Descripcion keeps its previous value.
                var ret = await Mvx.IoCProvider.Resolve<IConsultasMetasManager>().ObtenerConceptosAhorroPorcentual();
                var conceptos = string.Empty;

                // When the result or its list is null, or the list is empty, Descripcion is left
                // as it was, which is null on first load.
                if (ret?.ConceptosAhorroPorcentualIngreso != null && ret.ConceptosAhorroPorcentualIngreso.Any())
                {
                    foreach (var item in ret.ConceptosAhorroPorcentualIngreso)
                    {
                        // Each name is followed by a newline, so two concepts A and B give A,
                        // newline, B, newline, ending with a line break.
                        conceptos += item.NombreConcepto + "\n";
                    }

                    Descripcion = conceptos;
                }
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Propiedades
        public string Descripcion
        {
            get
            {
                return _Descripcion;
            }
            set
            {
                SetProperty(ref _Descripcion, value);
            }
        }
        #endregion

        #region Command
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();

                }, () =>
                {
                    return CanExecuteContinuarCommand();
                });
            }
        }
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Closes this view model instead of navigating to another screen. Failures go to
                // HandleTalvotixError with false.
                await _navigationService.Close(this);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        #endregion
        #region backnavigation
        /// <summary>
        /// Back navigation runs the same command, so it also closes the screen and reuses that
        /// command's error handling.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ContinuarCommand.ExecuteAsync();
        }
        #endregion
        #region Privados
        private string _Descripcion;
        private IMvxAsyncCommand _continuarCommand;
        #endregion
    }
}
