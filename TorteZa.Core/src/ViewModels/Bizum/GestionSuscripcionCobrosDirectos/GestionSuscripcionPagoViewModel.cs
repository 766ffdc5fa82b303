/*
 * Shows the user's subscription payments in pages and lets the user load more, open one for
 * detail, or close the screen. Initialize calls LoadSuscripciones, which asks the manager for page
 * 1 of 20 items in two states, maps the results into item view models and sets Suscripciones,
 * VerMas and NoData. VerMasSuscripcionesCommand requests the next page, appends it to the same
 * collection and advances the private page counter. VerMas drives that command's CanExecute.
 * Cancel and back navigation both run VolverCommand, which closes this view model.
 */
using MvvmCross;
using MvvmCross.Commands;
using System.Diagnostics.CodeAnalysis;
using MvvmCross.IoC;
using System.Collections.ObjectModel;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using MvvmCross.ViewModels;
using TorteZa.Core;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.ViewModels.Bizum.GestionSuscripcionCobrosDirectos
{
    public class GestionSuscripcionPagoViewModel : BaseReturnableWizardViewModel<GestionSuscripcionPagoViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public GestionSuscripcionPagoViewModel()
        {
        }


        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in the finally block whether loading succeeds or throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadSuscripciones();
            }
            catch (Exception ex)
            {
                // On an exception the error handler is asked to navigate back from this screen.
                await HandleTalvotixError(ex, navigateBack: true);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadSuscripciones()
        {
            var manager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
            var request = new ConsultarPagoSuscripcionCobrosDirectosRequest
            {
                SessionIdCeca = App.Usuario.PerfilBizum.CecaSesionId,
                MovilUsuario = App.Usuario.PerfilBizum.Movil,
                Estados = [EstadosOperacionesBizum.CobroPagoEnviado, EstadosOperacionesBizum.CobroPagoPendienteEnviar],
                Elementos = 20,
                Pagina = 1

            };

            var response = await manager.ConsultarPagoSuscripcionCobrosDirectos(request);
    
            // A non-empty error code shows the rejection message, or a fixed fallback text when
            // there is none, and leaves Suscripciones and VerMas as they were.
            if (!string.IsNullOrEmpty(response.CodigoError))
            {
                await _navigationService.ShowAlertDialogAsync(!string.IsNullOrEmpty(response.RejectedMessage) ? response.RejectedMessage : "No se ha podido realizar la operación", "", "Ok");
            }
            else if (response != null)
            {
                Suscripciones = MappingSuscripciones(response.OperacionesPagoSuscripcion);
                VerMas = response.MasDatos;
            }

            // NoData ends true for an empty result and also when an error left Suscripciones null.
            if (Suscripciones != null && Suscripciones.Count > 0)
            {
                NoData = false;
            }
            else
            { 
                NoData = true;
            }
        }

        /// <summary>
        /// Number of the last page loaded. It starts at 1 to match LoadSuscripciones and only
        /// advances after a successful next-page response, so a failed request asks for the same
        /// page again.
        /// </summary>
        private int pagina = 1;
        /// <summary>
        /// Null or empty input gives an empty collection. Inicial is the first character of the
        /// merchant name in upper case, e.g. "tienda" gives "T", so each name must be non-empty for
        /// Substring(0, 1).
        /// </summary>
        ObservableCollection<SuscipcionCobroDirectoItemViewModel> MappingSuscripciones(List<OperacionPagoSuscripcionCobrosDirectos> suscripciones)
        {
            ObservableCollection<SuscipcionCobroDirectoItemViewModel> retorno = new ObservableCollection<SuscipcionCobroDirectoItemViewModel>();
            if (suscripciones != null && suscripciones.Count > 0)
            {
                foreach (var item in suscripciones)
                {
                    var viewModel = new SuscipcionCobroDirectoItemViewModel
                    {
                        IdOperacionCecaPadre = item.IdOperacionCecaPadre,
                        IdOperacionCeca = item.IdOperacionCeca,
                        Nombre = item.NombreComercio,
                        Inicial = item.NombreComercio.Substring(0, 1).ToUpper(),
                        FechaInicio = item.FechaAlta,

                    };

                    retorno.Add(viewModel);
                }
            }
            return retorno;
        }

        private bool verMas;
        /// <summary>
        /// Raising CanExecuteChanged on every assignment makes the bound load-more control re-check
        /// VerMas as soon as a response updates it.
        /// </summary>
        public bool VerMas
        {
            get { return verMas; }
            set
            {
                SetProperty(ref verMas, value);
                VerMasSuscripcionesCommand.RaiseCanExecuteChanged();
            }
        }


        private IMvxAsyncCommand _verMasSuscripcionesCommand;
        public IMvxAsyncCommand VerMasSuscripcionesCommand
        {
            get
            {
                // Created on first access and reused afterwards; its CanExecute simply returns
                // VerMas.
                return _verMasSuscripcionesCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteVerMasSuscripcionesCommand();
                }, () => CanExecuteVerMasSuscripcionesCommand());
            }
        }

        private async Task ExecuteVerMasSuscripcionesCommand()
        {
            try
            {
                IsBusy = true;
                var manager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
                // The request matches the first-page query except for the page number; e.g. after
                // the initial load pagina is 1, so this asks for page 2.
                var request = new ConsultarPagoSuscripcionCobrosDirectosRequest
                {
                    SessionIdCeca = App.Usuario.PerfilBizum.CecaSesionId,
                    MovilUsuario = App.Usuario.PerfilBizum.Movil,
                    Estados = [EstadosOperacionesBizum.CobroPagoEnviado, EstadosOperacionesBizum.CobroPagoPendienteEnviar],
                    Elementos = 20,
                    Pagina = pagina + 1

                };

                var response = await manager.ConsultarPagoSuscripcionCobrosDirectos(request);

                if (!string.IsNullOrEmpty(response.CodigoError))
                {
                    await _navigationService.ShowAlertDialogAsync(!string.IsNullOrEmpty(response.RejectedMessage) ? response.RejectedMessage : "No se ha podido realizar la operación", "", "Ok");
                    return;
                }

                if (response != null)
                {
                    // The counter moves forward before the items are appended, so the next tap
                    // requests the page after the one just received.
                    pagina++;
                    VerMas = response.MasDatos;

                    var mappeo = MappingSuscripciones(response.OperacionesPagoSuscripcion);
                    // VerMas only becomes true after a successful load, which also assigns
                    // Suscripciones, so the collection exists whenever this command can run.
                    AddSuscripciones(mappeo);

                    // The items go into the existing collection object, so the property change is
                    // raised explicitly for bindings that watch the property itself.
                    await RaisePropertyChanged(nameof(Suscripciones));
                }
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
        private bool CanExecuteVerMasSuscripcionesCommand()
        {
            return VerMas;
        }


        private void AddSuscripciones(ObservableCollection<SuscipcionCobroDirectoItemViewModel> suscripciones)
        {
            if (suscripciones != null && suscripciones.Count > 0)
            {
                foreach (var item in suscripciones)
                {  
                    Suscripciones.Add(item);
                }
            }
        }


        private bool isBusyVerMas;
        public bool IsBusyVerMas
        {
            get
            {
                return isBusyVerMas;
            }
            set
            {
                SetProperty(ref isBusyVerMas, value);
            }
        }

        private bool _NoData;
        public bool NoData
        {
            get
            {
                return _NoData;
            }
            set
            {
                SetProperty(ref _NoData, value);
            }
        }

        private ObservableCollection<SuscipcionCobroDirectoItemViewModel> _Suscripciones;
        public ObservableCollection<SuscipcionCobroDirectoItemViewModel> Suscripciones
        {
            get
            {
                return _Suscripciones;
            }
            set
            {
                SetProperty(ref _Suscripciones, value);
            }
        }


        private IMvxAsyncCommand<SuscipcionCobroDirectoItemViewModel> _seleccionarSuscripcionCommand;
        public IMvxAsyncCommand<SuscipcionCobroDirectoItemViewModel> SeleccionarSuscripcionCommand
        {
            get
            {
                return _seleccionarSuscripcionCommand ??= new MvxAsyncCommand<SuscipcionCobroDirectoItemViewModel>(async (SuscipcionCobroDirectoItemViewModel suscripcion) =>
                {
                    await ExecuteSeleccionarSuscripcionCommand(suscripcion);
                }, (SuscipcionCobroDirectoItemViewModel suscripcion) => CanExecuteSeleccionarSuscripcionCommand());
            }
        }

        /// <summary>
        /// The tapped item is passed unchanged in the navigation arguments of the detail screen.
        /// </summary>
        private async Task ExecuteSeleccionarSuscripcionCommand(SuscipcionCobroDirectoItemViewModel suscripcion)
        {
            try
            {
                GestionSuscripcionCancelarPagoDetalleViewModelArgs parameter = new GestionSuscripcionCancelarPagoDetalleViewModelArgs
                {
                    Suscripcion = suscripcion
                };

                var result = await _navigationService.Navigate<GestionSuscripcionCancelarPagoDetalleViewModel, GestionSuscripcionCancelarPagoDetalleViewModelArgs>(parameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarSuscripcionCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                return _volverCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverCommand();
                }, () => CanExecuteVolverCommand());
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }


        /// <summary>
        /// Cancel is routed through VolverCommand and always reports true once that command has
        /// finished.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation also runs VolverCommand, so it closes the screen the same way as cancel.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverCommand.ExecuteAsync();
        }
    }
}
