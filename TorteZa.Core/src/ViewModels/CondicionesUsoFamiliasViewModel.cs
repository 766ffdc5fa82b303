/*
 * Shows the family terms-of-use contract and records the user's acceptance. On load it fetches the
 * current contract and fills the screen in one of two ways. When navigation arguments are present
 * it uses the login path, which requires acceptance. Without arguments it uses the profile path,
 * which fetches the version already accepted and the one before it. The current contract is held
 * in one field that both download commands and the accept command read. On a first acceptance the
 * steps are: download the PDF, toggle Aceptado, then accept, and each step's setter re-evaluates
 * the next command's CanExecute.
 */
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using MvvmCross.Commands;
using System;
using System.Runtime.CompilerServices;
using MvvmCross;
using MvvmCross.ViewModels;
using MvvmCross.Presenters.Hints;
using TorteZa.Core.Presenters;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class CondicionesUsoFamiliasViewModel
       : BaseReturnableWizardViewModel<CondicionesUsoFamiliasViewModelArgs>
    {
        /// <summary>
        /// Current contract shared by the load methods and every command; it is null until
        /// Initialize has fetched it.
        /// </summary>
        private GetContratosCondicionesFamiliaResponse contratoCondicionesFamilias;
        private string _NIF;
        private string _Nombre;
        private string _Contrato;
        private string _FechaAceptacion;
        private string _CondicionesStr;
        private bool _CondicionesAnterioresVisible;
        private bool _PrimeraVezAceptacion;
        private bool _AceptarCondiciones;
        private IMvxAsyncCommand _descargarCondicionesCommand;
        private IMvxAsyncCommand _descargarCondicionesAntiguasCommand;
        private IMvxAsyncCommand _aceptarCondicionesCommand;
        private IMvxAsyncCommand _AceptarCommand;
        private bool _Aceptado;
        private bool _CondicionesDescargadas;
        private string _ContinuarTexto;
        private string _Titulo;

        /// <summary>
        /// Returning false means this screen is not treated as a non-returnable wizard checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => false;
        public override bool UsarSoloFlechaAtras => true;

        public CondicionesUsoFamiliasViewModel()
        {
        }

        /// <summary>
        /// Busy is set for the whole load; any failure goes to HandleTalvotixError with true and
        /// busy is cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Passing null asks for the contract with no specific version; the profile path
                // later replaces this result with a versioned one.
                var contrato = await Mvx.IoCProvider.Resolve<ICondicionesUsoFamiliaManager>().ObtenerContratosCondicionesFamilias(null);
                contratoCondicionesFamilias = contrato;

                // With no navigation arguments this is false, so the profile path never uses the
                // download-then-toggle flow.
                PrimeraVezAceptacion = InputParameter != null && InputParameter.PrimeraVezAceptacion;
                ContinuarTexto = PrimeraVezAceptacion ? GetLocalizedText("Continuar") : GetLocalizedText("Aceptar");
                Titulo = PrimeraVezAceptacion? GetLocalizedText("Titulo") : GetLocalizedText("Title");

                // Arguments present means the login path; absent means the profile path, which
                // needs further asynchronous requests.
                if (InputParameter != null)
                {
                    LoadDatosFromLogin();

                }
                else
                {
                    await LoadDataFromPerfilUsuario();
                }

                // Every matching contract overwrites Contrato, so the last match wins; if none
                // matches, Contrato keeps its previous value.
                foreach (var cont in App.Usuario.Contratos)
                {
                    if (cont.Valor == App.Usuario.ContratoEnCurso)
                    {
                        Contrato = cont.Codigo;
                    }
                }

                Nombre = App.Usuario.NombreCompleto;
                NIF = App.Usuario.NIF;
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
        /// <summary>
        /// Fetches the latest accepted version, then requests that version's contract and the
        /// previous version's acceptance in parallel. For example, an accepted version 3 asks for
        /// contract 3 and the acceptance of 2.
        /// </summary>
        private async Task LoadDataFromPerfilUsuario()
        {
            var manager = Mvx.IoCProvider.Resolve<ICondicionesUsoFamiliaManager>();
            var condiciones = await manager.ObtenerUltimaVersionContratoCondicionesFamiliasAceptada();
            var getContrato = manager.ObtenerContratosCondicionesFamilias(condiciones.Version);
            var getContratoAceptado = manager.ObtenerContratoCondicionesFamiliasAceptadas(condiciones.Version-1);

            // Both requests were started before this await, so they run concurrently; reading
            // Result afterwards does not block.
            await Task.WhenAll(getContrato, getContratoAceptado);
            contratoCondicionesFamilias = getContrato.Result;

            var aceptMsg = getContratoAceptado.Result;

            // The date is formatted as day/month/year with a 24-hour time.
            if (condiciones?.FechaAceptacion != null)
                FechaAceptacion = condiciones?.FechaAceptacion.ToString("dd/MM/yyyy HH:mm");

            CondicionesStr = contratoCondicionesFamilias.Texto;
            // The older-conditions link is shown only if a previous PDF URL exists and the
            // previous version was accepted.
            CondicionesAnterioresVisible = !string.IsNullOrEmpty(contratoCondicionesFamilias.UrlPdfCondicionesAnteriores) && aceptMsg.Aceptado;
            // False disables AceptarCondicionesCommand here, because PrimeraVezAceptacion is also
            // false on this path.
            AceptarCondiciones = false;

        }

            /// <summary>
            /// Login path: acceptance is required, and the older conditions are offered only when
            /// this is not the user's first acceptance.
            /// </summary>
            private void LoadDatosFromLogin()
        {
            CondicionesStr = contratoCondicionesFamilias.Texto;
            CondicionesAnterioresVisible = !string.IsNullOrEmpty(contratoCondicionesFamilias.UrlPdfCondicionesAnteriores) && !InputParameter.PrimeraVezAceptacion;
            AceptarCondiciones = true;
        }

        public string NIF
        {
            get => _NIF;
            set => SetProperty(ref _NIF, value);
        }

        public string Nombre
        {
            get => _Nombre;
            set => SetProperty(ref _Nombre, value);
        }

        public string Contrato
        {
            get => _Contrato;
            set => SetProperty(ref _Contrato, value);
        }

        public string FechaAceptacion
        {
            get => _FechaAceptacion;
            set => SetProperty(ref _FechaAceptacion, value);
        }
        public string CondicionesStr
        {
            get => _CondicionesStr;
            set => SetProperty(ref _CondicionesStr, value);
        }

        public bool CondicionesAnterioresVisible
        {
            get => _CondicionesAnterioresVisible;
            // SetProperty runs first, so the CanExecute re-query that follows reads the new value.
            set
            {
                SetProperty(ref _CondicionesAnterioresVisible, value);
                DescargarCondicionesAntiguasCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand DescargarCondicionesCommand
        {
            get
            {
                return _descargarCondicionesCommand ??
                       (_descargarCondicionesCommand =
                           new MvxAsyncCommand(async () => { await ExecuteDescargarCondicionesCommand(); },
                                               () => CanExecuteDescargarCondicionesCommand()));
            }
        }

        /// <summary>
        /// Opens the current conditions PDF. The file name is the localized "Aceptacion" text plus
        /// today's date as ddMMyyyy. On success it marks the conditions as downloaded, which
        /// enables AceptarCommand.
        /// </summary>
        private async Task ExecuteDescargarCondicionesCommand()
        {
            try
            {
                IsBusy = true;

                await Mvx.IoCProvider.Resolve<Managers.IDocumentManager>().OpenPdf(contratoCondicionesFamilias.UrlPdfCondiciones, GetLocalizedText("Aceptacion") + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Aceptacion"));
                CondicionesDescargadas = true;
            }
            catch (Exception e)
            {
                // A failed download clears the flag again, so AceptarCommand stays or becomes
                // disabled.
                CondicionesDescargadas = false;
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteDescargarCondicionesCommand()
        {
            return true;
        }

        public IMvxAsyncCommand DescargarCondicionesAntiguasCommand
        {
            get
            {
                return _descargarCondicionesAntiguasCommand ??
                       (_descargarCondicionesAntiguasCommand =
                           new MvxAsyncCommand(async () => { await ExecuteDescargarCondicionesAntiguasCommand(); },
                                               () => CanExecuteDescargarCondicionesAntiguasCommand()));
            }
        }

        /// <summary>
        /// Same as the current-conditions download but opens the previous PDF and leaves
        /// CondicionesDescargadas untouched.
        /// </summary>
        private async Task ExecuteDescargarCondicionesAntiguasCommand()
        {
            try
            {
                IsBusy = true;

                await Mvx.IoCProvider.Resolve<Managers.IDocumentManager>().OpenPdf(contratoCondicionesFamilias.UrlPdfCondicionesAnteriores, GetLocalizedText("Aceptacion") + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Aceptacion"));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteDescargarCondicionesAntiguasCommand()
        {
            return CondicionesAnterioresVisible;
        }

        public IMvxAsyncCommand AceptarCondicionesCommand
        {
            get
            {
                return _aceptarCondicionesCommand ??
                       (_aceptarCondicionesCommand =
                           new MvxAsyncCommand(async () => { await ExecuteAceptarCondicionesCommand(); },
                                               () => CanExecuteAceptarCondicionesCommand()));
            }
        }

        /// <summary>
        /// Sends the current contract version as accepted, then navigates by platform. Android and
        /// other platforms push MainViewModel, pop to root and wait one second. iOS pushes
        /// HomeResumenViewModel and removes this screen and SeleccionContratoViewModel from the
        /// stack.
        /// </summary>
        private async Task ExecuteAceptarCondicionesCommand()
        {
            try
            {
                IsBusy = true;
                // If this call throws, no navigation happens and the error is handled with the
                // same true flag used when loading.
                await Mvx.IoCProvider.Resolve<ICondicionesUsoFamiliaManager>().AceptarCondicionesFamiliasContrato(contratoCondicionesFamilias.Version);

                if (App.IsAndroid())
                {
                    await _navigationService.Navigate<MainViewModel, MainViewModelArgs>(new MainViewModelArgs());
                    _navigationService.ChangePresentation(new MvxPopToRootPresentationHint());
                    await Task.Delay(1000);
                }
                else if (App.IsiOS())
                {
                    await _navigationService.Navigate<HomeResumenViewModel>();
                    _navigationService.ChangePresentation(new MvxRemovePresentationHint(GetType()));
                    _navigationService.ChangePresentation(new MvxRemovePresentationHint(typeof(SeleccionContratoViewModel)));
                }
                else
                {
                    await _navigationService.Navigate<MainViewModel, MainViewModelArgs>(new MainViewModelArgs());
                    _navigationService.ChangePresentation(new MvxPopToRootPresentationHint());
                    await Task.Delay(1000);
                }


            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// A first acceptance needs the user's explicit toggle (Aceptado); otherwise the flag set
        /// by the load path decides.
        /// </summary>
        private bool CanExecuteAceptarCondicionesCommand()
        {
            if (PrimeraVezAceptacion)
                return Aceptado;
            return AceptarCondiciones;
        }

        public bool AceptarCondiciones
        {
            get => _AceptarCondiciones;
            // Raising CanExecuteChanged after SetProperty keeps the accept button in step with
            // this flag.
            set
            {
                SetProperty(ref _AceptarCondiciones, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// When acceptance is pending, the screen closes only if the user confirms; otherwise it
        /// closes straight away.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            if (AceptarCondiciones)
            {
                if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("SalirMensajeAlerta")
                                                                                ,GetLocalizedSharedText("TituloSalir")
                                                                                , GetLocalizedSharedText("Si")
                                                                                , GetLocalizedSharedText("No")))
                    await _navigationService.Close(this);
            }
            else
            {
                await _navigationService.Close(this);
            }
        }

        /// <summary>
        /// Returns true only when the user confirmed leaving. On the profile path (no arguments)
        /// confirming logs out to HomePublicV2ViewModel; otherwise it closes this screen. When no
        /// acceptance is pending it closes and returns false.
        /// </summary>
        public async Task<bool> GetGoBackConfirmAsync()
        {
            if (AceptarCondiciones)
            {
                bool result = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("SalirMensajeAlerta")
                                                         , GetLocalizedSharedText("TituloSalir")
                                                         , GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
                if (result)
                {
                    if (InputParameter == null)
                    {
                        await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                    } 
                    else
                    {
                        await _navigationService.Close(this);
                    }
                }
                return result;
            }
            else
            {
                await _navigationService.Close(this);
                return false;
            }
        }

        public bool PrimeraVezAceptacion
        {
            get => _PrimeraVezAceptacion;
            set => SetProperty(ref _PrimeraVezAceptacion, value);
        }

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                return _AceptarCommand ??
                       (_AceptarCommand =
                           new MvxAsyncCommand(async () => { await ExecuteAceptarCommand(); },
                                               () => CanExecuteAceptarCommand()));
            }
        }

        /// <summary>
        /// Flips Aceptado on each execution, so a second tap withdraws the agreement and disables
        /// AceptarCondicionesCommand again.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                Aceptado = !Aceptado;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Enabled only after the current conditions PDF has been opened successfully.
        /// </summary>
        private bool CanExecuteAceptarCommand()
        {
            return CondicionesDescargadas;
        }

        public bool Aceptado
        {
            get => _Aceptado;
            // Changing this re-queries AceptarCondicionesCommand, which depends on it during a
            // first acceptance.
            set
            {
                SetProperty(ref _Aceptado, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }

        public bool CondicionesDescargadas
        {
            get => _CondicionesDescargadas;
            // Changing this re-queries AceptarCommand, whose CanExecute reads this flag.
            set
            {
                SetProperty(ref _CondicionesDescargadas, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public string ContinuarTexto
        {
            get => _ContinuarTexto;
            set => SetProperty(ref _ContinuarTexto, value);
        }

        public string Titulo
        {
            get => _Titulo;
            set => SetProperty(ref _Titulo, value);
        }
    }
}
