/*
 * Drives the documentation step of decesos contracting: the user must open three documents, then
 * accept the legal conditions, then continue. Each read command opens a PDF and, only on success,
 * sets its read flag, and every flag setter re-queries AceptarCondicionesLegalesCommand, whose
 * can-execute needs all three flags. Accepting toggles CondicionesLegalesAceptadas, whose setter
 * re-queries ContinuarCommand. Continuar signs the precontract through the manager before moving
 * to the detail screen with the same data. Initialize loads only the legal text kept in
 * DatosTomador.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for this step. DatosSeguroDecesos carries the contract data, including
    /// the IdOperacionFirma used by the precontract calls.
    /// </summary>
    public class ContratacionDecesosDocumentacionViewModelArgs
        : BaseViewModelArgs
    {
        public DatosSegurosDecesosItemViewModel DatosSeguroDecesos { get; set; }
    }
    public class ContratacionDecesosDocumentacionViewModel
        : BaseReturnableWizardViewModel<ContratacionDecesosDocumentacionViewModelArgs>
    {
        #region Fields
        private IMvxAsyncCommand _leerDocumentoPrecontractualCommand;
        private bool _PrecontractualLeido;

        private IMvxAsyncCommand _leerInformacionPreviaCommand;
        private bool _InformacionPreviaLeida;

        private IMvxAsyncCommand _leerCondicionesParticularesCommand;
        private bool _CondicionesParticularesLeidas;

        private IMvxAsyncCommand _aceptarCondicionesLegalesCommand;
        private bool _CondicionesLegalesAceptadas;

        private string _DatosTomador;

        private IMvxAsyncCommand _continuarCommand;

        #endregion

        #region Overrides

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion
        /// <summary>
        /// Only the legal conditions text is loaded here. The read flags start false, so acceptance
        /// and Continuar stay disabled until the user opens the documents.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var resBD = await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().GetDatosMaestros();
                // The legal conditions text from master data is stored in the DatosTomador
                // property.
                DatosTomador = resBD.TextoCondicionesLegalesSeguroDecesos;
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
        #region Commands
        public IMvxAsyncCommand LeerDocumentoPreContractualCommand
        {
            get
            {
                // Cached on first access so bindings share one instance. The read commands can
                // always run, so a document can be reopened any number of times.
                _leerDocumentoPrecontractualCommand = _leerDocumentoPrecontractualCommand ?? new MvxAsyncCommand(async () => await ExecuteLeerDocumentoPreContractualCommand(), () => CanExecuteLeerDocumentoPreContractualCommand());
                return _leerDocumentoPrecontractualCommand;
            }
        }
        private async Task ExecuteLeerDocumentoPreContractualCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // The precontract is requested for the operation IdOperacionFirma. This command
                // needs InputParameter.DatosSeguroDecesos to be set, since it is read without null
                // checks.
                var result = await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().ObtenerPrecontratoSeguroDecesos(InputParameter.DatosSeguroDecesos.IdOperacionFirma);
                // A rejected response skips the PDF and leaves PrecontractualLeido false, so
                // acceptance stays blocked with no message from this method.
                if(!result.Rejected)
                {
                    // The returned document name serves both as the file-name prefix, before the
                    // ddMMyyyy date, and as the viewer title.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result?.Documento, $"{result?.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", result?.NombreDocumento);
                    // Set only after OpenPdf completes without throwing. An exception jumps to the
                    // catch, and the flag keeps its value.
                    PrecontractualLeido = true;
                }
                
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
        private bool CanExecuteLeerDocumentoPreContractualCommand()
        {
            return true;
        }
        public bool PrecontractualLeido
        {
            get
            {
                return _PrecontractualLeido;
            }
            set
            {
                SetProperty(ref _PrecontractualLeido, value);
                // Re-queries the acceptance command so that its control enables as soon as the
                // last of the three documents is marked read.
                AceptarCondicionesLegalesCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand LeerInformacionPreviaCommand
        {
            get
            {
                _leerInformacionPreviaCommand = _leerInformacionPreviaCommand ?? new MvxAsyncCommand(async () => await ExecuteLeerInformacionPreviaCommand(), () => CanExecuteLeerInformacionPreviaCommand());
                return _leerInformacionPreviaCommand;
            }
        }
        private async Task ExecuteLeerInformacionPreviaCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var result = await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().GetDatosMaestros();
                // Unlike the precontract, this document comes as a URL in master data, which is
                // fetched again on each tap. A null result or URL leaves InformacionPreviaLeida
                // unchanged.
                if (result != null && result.UrlDocumentoInformacionPreviaContrato != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result.UrlDocumentoInformacionPreviaContrato, $"Informacion Previa_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Informacion Previa"); 
                    InformacionPreviaLeida = true;
                }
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
        private bool CanExecuteLeerInformacionPreviaCommand()
        {
            return true;
        }
        public bool InformacionPreviaLeida
        {
            get
            {
                return _InformacionPreviaLeida;
            }
            set
            {
                SetProperty(ref _InformacionPreviaLeida, value);
                AceptarCondicionesLegalesCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand LeerCondicionesParticularesCommand
        {
            get
            {
                _leerCondicionesParticularesCommand = _leerCondicionesParticularesCommand ?? new MvxAsyncCommand(async () => await ExecuteLeerCondicionesParticularesCommand(), () => CanExecuteLeerCondicionesParticularesCommand());
                return _leerCondicionesParticularesCommand;
            }
        }
        private async Task ExecuteLeerCondicionesParticularesCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var result = await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().GetDatosMaestros();
                // Opens the same particular conditions PDF, with the same file name and title, as
                // the detail screen's view command. Here it also counts as read.
                if (result != null && result.UrlDocumentoPdfCondicionesParticulares != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result.UrlDocumentoPdfCondicionesParticulares, $"Condiciones particulares, generales y especiales_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Condiciones Particulares");
                    CondicionesParticularesLeidas = true;
                }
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
        private bool CanExecuteLeerCondicionesParticularesCommand()
        {
            return true;
        }
        public bool CondicionesParticularesLeidas
        {
            get
            {
                return _CondicionesParticularesLeidas;
            }
            set
            {
                SetProperty(ref _CondicionesParticularesLeidas, value);
                AceptarCondicionesLegalesCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand AceptarCondicionesLegalesCommand
        {
            get
            {
                _aceptarCondicionesLegalesCommand = _aceptarCondicionesLegalesCommand ?? new MvxAsyncCommand(async () => await ExecuteAceptarCondicionesLegalesCommand(), () => CanExecuteAceptarCondicionesLegalesCommand());
                return _aceptarCondicionesLegalesCommand;
            }
        }
        private async Task ExecuteAceptarCondicionesLegalesCommand()
        {
            try
            {
                // Toggles rather than sets, so a second tap withdraws acceptance and, through the
                // setter, disables Continuar again.
                CondicionesLegalesAceptadas = !CondicionesLegalesAceptadas;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteAceptarCondicionesLegalesCommand()
        {
            // All three documents must have been opened. No flag is ever set back to false in this
            // class, so once enabled the command stays enabled.
            return (InformacionPreviaLeida && PrecontractualLeido && CondicionesParticularesLeidas);
        }
        public bool CondicionesLegalesAceptadas
        {
            get
            {
                return _CondicionesLegalesAceptadas;
            }
            set
            {
                SetProperty(ref _CondicionesLegalesAceptadas, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public string DatosTomador
        {
            get
            {
                return _DatosTomador;
            }
            set
            {
                SetProperty(ref _DatosTomador, value);
            }
        }
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // IsBusyDocumento stays set for the whole sign-and-navigate sequence and is
                // cleared in finally.
                IsBusyDocumento = true;

                ISegurosDecesosManager segurosManager =
                        Mvx.IoCProvider.Resolve<ISegurosDecesosManager> ();

                FirmarPrecontratoSeguroDecesosRequest firmarPrecontratoSeguroDecesosRequest = new FirmarPrecontratoSeguroDecesosRequest()
                {
                    IdOperacion = InputParameter.DatosSeguroDecesos.IdOperacionFirma
                };
                // The precontract is signed before navigating. If this call throws, the catch
                // handles it and the user stays on this screen.
                await segurosManager.FirmarPrecontratoSeguroDecesos(firmarPrecontratoSeguroDecesosRequest);

                // Flat and the same DatosSeguroDecesos are passed on, so the detail screen formats
                // the data the user just accepted.
                var vm = new ContratacionDecesosDetalleViewModelArgs(){ Flat = InputParameter?.Flat, DatosSeguroDecesos = InputParameter.DatosSeguroDecesos };
                await _navigationService.Navigate<ContratacionDecesosDetalleViewModel, ContratacionDecesosDetalleViewModelArgs>(vm);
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
        private bool CanExecuteContinuarCommand()
        {
            // Continuar depends only on acceptance, which itself required the three documents to
            // be read.
            return (CondicionesLegalesAceptadas);
        }
        #endregion
    }
}
