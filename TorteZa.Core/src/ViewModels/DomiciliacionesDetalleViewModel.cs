/*
 * Backs the review screen shown before a domiciliaciones cancellation or modification is signed.
 * Initialize copies the incoming DomiciliacionesActualizarViewModel into bindable properties. It
 * also works out whether the leave-pending option is shown and whether more than one item is
 * involved. From here the user either continues to DomiciliacionesFirmaViewModel with the same
 * Modificacion, or leaves the operation pending. Leaving it pending sends one of four request
 * types through a cancel or modify manager and then returns to the root. EsOperacionMultiple is
 * set in Initialize and read by both exits, so both rely on the state Initialize leaves.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using ReglasOperatividadCliente = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose input is DomiciliacionesDetalleViewModelArgs; Modificacion and Flat are
    /// the parts of that input this class reads.
    /// </summary>
    public class DomiciliacionesDetalleViewModel : BaseReturnableWizardViewModel<DomiciliacionesDetalleViewModelArgs>
    {
        /// <summary>
        /// Holds the same object as InputParameter.Modificacion once LoadDatos has run, and is null
        /// until then; ExecuteContinuarCommand forwards this field.
        /// </summary>
        private DomiciliacionesActualizarViewModel _Modificacion;
        private CuentaItemViewModel _cuentaOrigen;
        private List<DomiciliacionInfoViewModel> _domiciliaciones;
        private CuentaItemViewModel _cuentaDestino;
        private bool _cuentaDestinoVisible;
        private string _tituloBotonStr;
        private string _FechaOperacionStr;
        private string _FechaValorStr;
        private IMvxAsyncCommand _continuarCommand;
        private bool _FirmaPendienteVisible;
        private IMvxAsyncCommand _dejarPendienteCommand;
        private bool _EsOperacionMultiple;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Returns false, so unlike DomiciliacionesErrorViewModel this step is not marked as a
        /// non-returnable checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get { return false; }
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // A missing InputParameter or Modificacion makes the null-conditional chain
                // compare unequal to Cancelar, so the title falls back to TitleModificar.
                Title = InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Cancelar
                        ? GetLocalizedText("TitleCancelar")
                        : GetLocalizedText("TitleModificar");

                // LoadDatos dereferences Modificacion without checks, so a null there throws and
                // skips the rest of the try. The catch passes the exception to
                // HandleTalvotixError, and finally still clears IsBusy.
                await LoadDatos();

                IOperativasManager operativasManager = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasManager>();
                // Both conditions must hold: the login type is Usuario, and the operations manager
                // allows the Firmar_DejarOperacionPendiente rule. Otherwise the leave-pending
                // option stays hidden.
                FirmaPendienteVisible = (App.Usuario.TipoUsuario == Usuario.TipoDeLogin.Usuario
                                              && operativasManager.ReglaPermitada(ReglasOperatividadCliente.TipoOperativa.Firmar_DejarOperacionPendiente));

                // The comparison is lifted: a null list gives false, Count 1 gives false and Count
                // 3 gives true. The flag later decides whether DejarPendiente sends a single
                // request built from item 0 or a multiple request.
                EsOperacionMultiple = InputParameter?.Modificacion?.Domiciliaciones?.Count > 1;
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

        private async Task LoadDatos()
        {
            DomiciliacionesActualizarViewModel modificacion = InputParameter?.Modificacion;
            Modificacion = modificacion;
            // The button label follows the same Cancelar versus other split as the title.
            TituloBotonStr = modificacion.TipoModificacion == DomiciliacionTipoModificacion.Cancelar
                                    ? GetLocalizedText("BotonCancelar")
                                    : GetLocalizedText("BotonModificar");
            CuentaOrigen = modificacion.CuentaOrigen;
            // The destination account is shown only for Modificar, yet CuentaDestino is still
            // assigned for Cancelar, whatever value it holds.
            CuentaDestinoVisible = modificacion.TipoModificacion == DomiciliacionTipoModificacion.Modificar;
            CuentaDestino = modificacion.CuentaDestino;
            Domiciliaciones = modificacion.Domiciliaciones;

            // Both strings hold today's date formatted with the current culture's abbreviated
            // month. Replace removes any period that abbreviation contains, so an abbreviation
            // ending in a period loses it.
            FechaOperacionStr = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
            FechaValorStr = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
        }

        /// <summary>
        /// Every property setter here goes through MvvmCross SetProperty, which stores the value
        /// and raises PropertyChanged only when the value differs.
        /// </summary>
        public DomiciliacionesActualizarViewModel Modificacion
        {
            get { return _Modificacion; }
            set { SetProperty(ref _Modificacion, value); }
        }

        public CuentaItemViewModel CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set { SetProperty(ref _cuentaOrigen, value); }
        }

        public List<DomiciliacionInfoViewModel> Domiciliaciones
        {
            get { return _domiciliaciones; }
            set { SetProperty(ref _domiciliaciones, value); }
        }

        public CuentaItemViewModel CuentaDestino
        {
            get { return _cuentaDestino; }
            set { SetProperty(ref _cuentaDestino, value); }
        }

        public bool CuentaDestinoVisible
        {
            get { return _cuentaDestinoVisible; }
            set { SetProperty(ref _cuentaDestinoVisible, value); }
        }

        public string TituloBotonStr
        {
            get { return _tituloBotonStr; }
            set { SetProperty(ref _tituloBotonStr, value); }
        }

        public string FechaOperacionStr
        {
            get { return _FechaOperacionStr; }
            set { SetProperty(ref _FechaOperacionStr, value); }
        }

        public string FechaValorStr
        {
            get { return _FechaValorStr; }
            set { SetProperty(ref _FechaValorStr, value); }
        }

        /// <summary>
        /// The command is created on first access and cached. The false argument disallows
        /// concurrent executions, so a second tap is not run while navigation is still in progress.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand =
            new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => { return CanExecuteContinuarCommand(); }, false));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Passes on _Modificacion and the multiple flag computed in Initialize, plus Flat
                // from the input, so the signing step works on the same object shown here.
                DomiciliacionesFirmaViewModelArgs args = new DomiciliacionesFirmaViewModelArgs
                {
                    Modificacion = _Modificacion,
                    Flat = InputParameter?.Flat,
                    EsOperacionMultiple = EsOperacionMultiple
                };

                await _navigationService.Navigate<DomiciliacionesFirmaViewModel, DomiciliacionesFirmaViewModelArgs>(args);
            }
            catch (Exception e)
            {
                // Exceptions from navigation go to HandleTalvotixError with false as its second
                // argument; this path never sets the busy flag.
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Returns true, so the command is held back only while it is already running.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        public bool FirmaPendienteVisible
        {
            get { return _FirmaPendienteVisible; }
            set { SetProperty(ref _FirmaPendienteVisible, value); }
        }

        /// <summary>
        /// Built the same lazy, non-concurrent way as ContinuarCommand.
        /// </summary>
        public IMvxAsyncCommand DejarPendienteCommand => _dejarPendienteCommand ?? (_dejarPendienteCommand =
            new MvxAsyncCommand(async () => { await ExecuteDejarPendienteCommand(); }, () => { return CanExecuteDejaPendienteCommand(); }, false));

        /// <summary>
        /// Leaves the operation pending instead of signing it now. It picks one of four requests:
        /// Cancelar versus any other type, crossed with single versus multiple domiciliaciones.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                IsBusy = true;
                // Any TipoModificacion other than Cancelar, including a chain that yields null,
                // goes to the modify branch.
                if (InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Cancelar)
                {
                    IDomiciliacionesCancelarManager domiciliacionesManager = MvvmCross.Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarManager>();

                    if (!EsOperacionMultiple)
                    {
                        // The single case reads only Domiciliaciones[0], sending Ordenante as
                        // Emisora and NumeroAbonado as ReferenciaAbonado. An empty list also lands
                        // here, because EsOperacionMultiple is false for Count 0; indexing then
                        // throws into the catch.
                        DejarPendienteOperacionCancelarDomiciliacionRequest request = new DejarPendienteOperacionCancelarDomiciliacionRequest
                        {
                            IbanCuentaCargoAnterior = InputParameter.Modificacion.CuentaOrigen.Iban,
                            FechaUltimoRecibo = InputParameter.Modificacion.Domiciliaciones[0].FechaUltimaOperacion,
                            TitularDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].Titular,
                            NumeroServicio = InputParameter.Modificacion.Domiciliaciones[0].NumeroServicio,
                            ReferenciaAbonado = InputParameter.Modificacion.Domiciliaciones[0].NumeroAbonado,
                            ReferenciaDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].ReferenciaDomiciliacion,
                            TipoDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].TipoDomiciliacion,
                            Emisora = InputParameter.Modificacion.Domiciliaciones[0].Ordenante
                        };

                        await domiciliacionesManager.DejarPendienteOperacionCancelarDomiciliacion(request);
                    }
                    else
                    {
                        // Mapping every item is left to the cancel manager, which receives the
                        // origin IBAN alongside the list.
                        DejarPendienteOperacionCancelarMultiplesDomiciliacionesRequest request = new DejarPendienteOperacionCancelarMultiplesDomiciliacionesRequest()
                        {
                            Domiciliaciones = domiciliacionesManager.MappingDomiciliaciones(InputParameter.Modificacion.Domiciliaciones, InputParameter.Modificacion.CuentaOrigen.Iban)
                        };

                        await domiciliacionesManager.DejarPendienteOperacionCancelarMultiplesDomiciliaciones(request);
                    }
                }
                else
                {
                    IDomiciliacionesModificarManager domiciliacionesManager = MvvmCross.Mvx.IoCProvider.Resolve<IDomiciliacionesModificarManager>();
                    if (!EsOperacionMultiple)
                    {
                        // Uses the same field mapping as the single cancel request, plus the new
                        // charge account's IBAN taken from CuentaDestino.
                        DejarPendienteOperacionModificarDomiciliacionRequest request = new DejarPendienteOperacionModificarDomiciliacionRequest
                        {
                            IbanCuentaCargoAnterior = InputParameter.Modificacion.CuentaOrigen.Iban,
                            IbanCuentaCargoNueva = InputParameter.Modificacion.CuentaDestino.Iban,
                            FechaUltimoRecibo = InputParameter.Modificacion.Domiciliaciones[0].FechaUltimaOperacion,
                            TitularDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].Titular,
                            NumeroServicio = InputParameter.Modificacion.Domiciliaciones[0].NumeroServicio,
                            ReferenciaAbonado = InputParameter.Modificacion.Domiciliaciones[0].NumeroAbonado,
                            ReferenciaDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].ReferenciaDomiciliacion,
                            TipoDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].TipoDomiciliacion,
                            Emisora = InputParameter.Modificacion.Domiciliaciones[0].Ordenante
                        };

                        await domiciliacionesManager.DejarPendienteModificarDomiciliaciones(request);
                    }
                    else
                    {
                        // The modify manager's mapping takes both the origin and the destination
                        // IBAN.
                        DejarPendienteOperacionModificarMultiplesDomiciliacionesRequest request = new DejarPendienteOperacionModificarMultiplesDomiciliacionesRequest()
                        {
                            Domiciliaciones = domiciliacionesManager.MappingDomiciliaciones(InputParameter.Modificacion.Domiciliaciones, InputParameter.Modificacion.CuentaOrigen.Iban, InputParameter.Modificacion.CuentaDestino.Iban)
                        };

                        await domiciliacionesManager.DejarPendienteModificarMultiplesDomiciliaciones(request);
                    }
                }

                // Reached only after the manager call returns without throwing. The presentation
                // is then reset with a RootViewPresentationHint, which leaves the wizard.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                // Cleared on both success and failure, so the screen never stays busy.
                IsBusy = false;
            }
        }

        private bool CanExecuteDejaPendienteCommand()
        {
            return true;
        }

        /// <summary>
        /// Set in Initialize and read by both ContinuarCommand and DejarPendienteCommand.
        /// </summary>
        public bool EsOperacionMultiple
        {
            get { return _EsOperacionMultiple; }
            set { SetProperty(ref _EsOperacionMultiple, value); }
        }
    }
}
