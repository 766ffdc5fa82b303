/*
 * Shows the result of a payee-name verification (VoP) for a periodic transfer and returns the
 * user's decision to the caller. On start, the incoming ValidarVopResponse is mapped onto four
 * status flags, of which at most one is true, and the beneficiary's name and IBAN are shown. If
 * the user edits the name and continues, the verification runs again with that name. A no-match
 * result opens a confirmation popup instead of closing. When the screen closes, it returns a
 * TransferenciasPeriodicasVerificacionResult whose Continuar says whether the transfer goes ahead.
 */
using Duende.IdentityModel.Client;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the verification screen. Of these members, the view model below reads only
    /// ResultVoP and Beneficiario. After a re-verification it writes back ResultVoP and
    /// Beneficiario.Nombre.
    /// </summary>
    public class TransferenciasPeriodicasVerificacionTitularViewModelArgs : BaseViewModelArgs
    {
        public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
        public UsuarioBeneficiarioDto Beneficiario { get; set; }
        public UsuarioOrdenanteDto Ordenante { get; set; }
        public bool EsDesdeAgenda { get; set; }
        public OperacionTransferenciaInternacional OperacionInternacional { get; set; }
        public String NumeroProducto { get; set; }
        /// <summary>
        /// The verification done before this screen opened; Initialize maps it onto the status
        /// flags, and ReintentarVerificacionVop replaces it.
        /// </summary>
        public ValidarVopResponse ResultVoP { get; set; }

        // Propiedades
        public CuentaItemViewModel CuentaCargo { get; set; }
        /// <summary>
        /// Further transfer details carried through the flow; the view model below does not read
        /// any of them.
        /// </summary>
        public CuentaItemViewModel CuentaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public ConceptoAhorroDto ConceptoSelector { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public TipoPeriodicidad Periodicidad { get; set; }
        public bool DuracionIndefinida { get; set; }
        public int? NumeroRepeticiones { get; set; }
        public string ConceptoUsuario { get; set; }
        public string TransactionId { get; set; }

        public TipoDuracion Duracion { get; internal set; }
        public string IbanCuentaSeleccionada { get; set; }
    }

    /// <summary>
    /// Each exit path closes through _navigationService.Close with a
    /// TransferenciasPeriodicasVerificacionResult. The only paths that leave the screen open are
    /// the NMTC popup and the popup's cancel.
    /// </summary>
    public class TransferenciasPeriodicasVerificacionTitularViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasVerificacionTitularViewModelArgs, TransferenciasPeriodicasVerificacionResult>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        private string _DescripcionAltaCoincidencia;
        private string _NombreDestinatario;
        private string _CuentaDestino;
        private IMvxAsyncCommand _CancelarCommand;
        private IMvxAsyncCommand _ContinuarCommand;
        /// <summary>
        /// Assigned only by ReintentarVerificacionVop and set back to null when that call fails. If
        /// the name was never edited it stays null, so ContinuarCommand then returns a null
        /// ResultVoP.
        /// </summary>
        private ValidarVopResponse _resultVoP;
        /// <summary>
        /// Backing fields of the four status flags; the property setters further down keep at most
        /// one of them true.
        /// </summary>
        private bool _VerificacionOk;
        private bool _VerificacionAltaCoincidencia;
        private bool _VerificacionKo;
        private bool _VerificacionNoDisponible;
        private bool _MostrarPopPup;
        private bool _PopUpRechazado;
        private IMvxAsyncCommand _AceptarPopupCommand;
        private IMvxAsyncCommand _CancelarPopupCommand;

        public TransferenciasPeriodicasVerificacionTitularViewModel()
        {
        }

        /// <summary>
        /// An exception here is reported through HandleTalvotixError with true as its second
        /// argument, where the commands pass false. IsBusy is cleared in finally on both paths.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                SetVerificacionVop(InputParameter?.ResultVoP);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// All four flags are cleared first so no status from an earlier call remains, and then one
        /// is set from ResultVOP. From Initialize, nombreDestinatario is empty, so the shown name
        /// comes from the beneficiary. After a re-verification it holds the name the user entered.
        /// </summary>
        private void SetVerificacionVop(ValidarVopResponse validarVopResponse, string nombreDestinatario = "")
        {
            VerificacionOk = false;
            VerificacionAltaCoincidencia = false;
            VerificacionKo = false;
            VerificacionNoDisponible = false;

            // A missing response or missing ResultVOP counts as not available, the same as NOAP or
            // any code not listed.
            if (validarVopResponse?.ResultVOP != null)
            {
                switch (validarVopResponse.ResultVOP)
                {
                    case VerificationOfPayeeResult.MTCH:
                        VerificacionOk = true;
                        break;
                    case VerificationOfPayeeResult.CMTC:
                        VerificacionAltaCoincidencia = true;
                        // string.Format puts the name registered at the destination entity into
                        // the localized template as its first argument.
                        DescripcionAltaCoincidencia = string.Format(GetLocalizedText("DescripcionAltaCoincidencia"), validarVopResponse.NombreRegistradoEntidadDestinataria);                        
                        break;
                    case VerificationOfPayeeResult.NMTC:
                        VerificacionKo = true;
                        break;
                    case VerificationOfPayeeResult.NOAP:
                        VerificacionNoDisponible = true;
                        break;
                    default:
                        VerificacionNoDisponible = true;
                        break;
                }
            }
            else
            {
                VerificacionNoDisponible = true;
            }


            // The name just verified is preferred; with an empty argument the beneficiary's stored
            // name is used.
            NombreDestinatario = !string.IsNullOrEmpty(nombreDestinatario) ? nombreDestinatario : InputParameter?.Beneficiario.Nombre;
            CuentaDestino = InputParameter?.Beneficiario.Iban;

            // Writing the verified name back makes Beneficiario.Nombre equal NombreDestinatario
            // again, so pressing Continuar a second time with no further edit does not verify
            // again.
            if (!string.IsNullOrEmpty(nombreDestinatario))
            {
                InputParameter.Beneficiario.Nombre = nombreDestinatario;
            }
        }



        #region Propiedades
        public string DescripcionAltaCoincidencia
        {
            get { return _DescripcionAltaCoincidencia; }
            set { SetProperty(ref _DescripcionAltaCoincidencia, value); }
        }

        /// <summary>
        /// When this differs from Beneficiario.Nombre, ExecuteContinuarCommand treats the name as
        /// edited and runs the verification again.
        /// </summary>
        public string NombreDestinatario
        {
            get { return _NombreDestinatario; }
            set { SetProperty(ref _NombreDestinatario, value); }
        }

        public string CuentaDestino
        {
            get { return _CuentaDestino; }
            set { SetProperty(ref _CuentaDestino, value); }
        }
        #endregion
        #region Comandos
        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                // Created on first access and then cached. Because allowConcurrentExecutions is
                // false, a second tap does not start while the previous run is still pending.
                return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(
                            async () =>
                            {
                                await ExecuteCancelarCommand();
                            },
                            () =>
                            {
                                return CanExecuteCancelarCommand();
                            }, allowConcurrentExecutions: false));
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Continuar = false tells the caller not to go ahead with the transfer.
                await _navigationService.Close(this, new TransferenciasPeriodicasVerificacionResult() { Continuar = false });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                // Closes again after the error is reported, so the caller still gets a negative
                // result when the first close threw.
                await _navigationService.Close(this, new TransferenciasPeriodicasVerificacionResult() { Continuar = false });
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _ContinuarCommand ?? (_ContinuarCommand = new MvxAsyncCommand(
                            async () =>
                            {
                                await ExecuteContinuarCommand();
                            },
                            () =>
                            {
                                return CanExecuteContinuarCommand();
                            }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Example: the screen opened with NMTC for name A, and the user changes it to B and
        /// continues. The names differ, so VoP runs again with B. An MTCH reply closes with
        /// Continuar true and the new result; another NMTC opens the popup. With no edit and an
        /// NMTC result, the popup opens at once.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            
            try
            {
                IsBusyVerificacionVop = true;
               
                if (InputParameter.Beneficiario.Nombre != NombreDestinatario)
                {
                    await ReintentarVerificacionVop();
                }

                // Reads InputParameter.ResultVoP instead of _resultVoP, so it sees the original
                // result or the one stored by the re-verification.
                if (InputParameter?.ResultVoP?.ResultVOP == VerificationOfPayeeResult.NMTC)
                {
                    MostrarPopPup = true;
                }
                else
                {
                    // ResultVoP here is non-null only when a re-verification ran on this screen.
                    await _navigationService.Close(this, new TransferenciasPeriodicasVerificacionResult() { Continuar = true, ResultVoP = _resultVoP, NombreDestinatario = NombreDestinatario });
                }
                
            }
            catch(Exception ex)
            {
                // Any failure, including a failed re-verification passed up by
                // ReintentarVerificacionVop, is reported and ends the screen with Continuar false.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                await _navigationService.Close(this, new TransferenciasPeriodicasVerificacionResult() { Continuar = false });
            }
            finally
            {
                // Cleared in finally so the busy state ends on every path, including when the
                // popup opens.
                IsBusyVerificacionVop = false;
            }
        }

        /// <summary>
        /// A failed call clears _resultVoP and is passed on to the caller, which reports the
        /// error and closes without continuing.
        /// </summary>
        private async Task ReintentarVerificacionVop()
        {
            try
            {
                _resultVoP = await VerificacionVoP();
                // Stored in the args so the NMTC check in ExecuteContinuarCommand uses the new
                // result.
                InputParameter.ResultVoP = _resultVoP;
                // Passing the name updates the flags and writes that name back to the beneficiary.
                SetVerificacionVop(_resultVoP, NombreDestinatario);
            }
            catch(Exception)
            {
                _resultVoP = null;             
                throw;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// Resolves the transfers manager from the IoC container on each call. It checks the
        /// beneficiary IBAN against the name currently shown, which may differ from the original
        /// beneficiary name.
        /// </summary>
        private async Task<ValidarVopResponse> VerificacionVoP()
        {
            ITransferenciasManager _managerTransferencias = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            ValidarVopRequest request = new ValidarVopRequest()
            {
                IbanBeneficiario = InputParameter.Beneficiario.Iban,
                NombreBeneficiario = NombreDestinatario,
                TipoOperacion = TipoOperacionVop.Transferencia
            };
            return await _managerTransferencias.ValidarVop(request);
        }

        #endregion
        #region Propiedades

        /// <summary>
        /// Setting any of the four flags to true clears the other three, so at most one status is
        /// shown. Setting a flag to false leaves the others as they are, which is why
        /// SetVerificacionVop clears all of them first.
        /// </summary>
        public bool VerificacionOk
        {
            get { return _VerificacionOk; }
            set 
            { 
                SetProperty(ref _VerificacionOk, value);
                if (value)
                {
                    VerificacionKo = VerificacionAltaCoincidencia = VerificacionNoDisponible = false;
                }
            }
        }

        public bool VerificacionAltaCoincidencia
        {
            get { return _VerificacionAltaCoincidencia; }
            set { SetProperty(ref _VerificacionAltaCoincidencia, value);
                if (value)
                {
                    VerificacionKo = VerificacionNoDisponible = VerificacionOk = false;
                }
            }
        }

        public bool VerificacionKo
        {
            get { return _VerificacionKo; }
            set { SetProperty(ref _VerificacionKo, value);
                if (value)
                {
                    VerificacionOk = VerificacionNoDisponible = false;
                    VerificacionAltaCoincidencia = false;
                }
            }
        }

        public bool VerificacionNoDisponible
        {
            get { return _VerificacionNoDisponible; }
            set { SetProperty(ref _VerificacionNoDisponible, value); 
                if (value)
                {
                    VerificacionKo = VerificacionOk = false;
                    VerificacionAltaCoincidencia = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Set by ExecuteContinuarCommand when the result is NMTC; both popup commands clear it.
        /// </summary>
        public bool MostrarPopPup
        {
            get { return _MostrarPopPup; }
            set { SetProperty(ref _MostrarPopPup, value); }
        }

        public bool PopUpRechazado
        {
            get { return _PopUpRechazado; }
            set { SetProperty(ref _PopUpRechazado, value); }
        }

        public IMvxAsyncCommand AceptarPopupCommand
        {
            get
            {
                return _AceptarPopupCommand ?? (_AceptarPopupCommand = new MvxAsyncCommand(
                            async () =>
                            {
                                await ExecuteAceptarPopupCommand();
                            },
                            () =>
                            {
                                return CanExecuteAceptarPopupCommand();
                            }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Accepting goes ahead despite the no-match. The result has Continuar true but leaves
        /// ResultVoP and NombreDestinatario unset.
        /// </summary>
        private async Task ExecuteAceptarPopupCommand()
        {
            try
            {
                MostrarPopPup = false;
                await _navigationService.Close(this, new TransferenciasPeriodicasVerificacionResult() { Continuar = true });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                await _navigationService.Close(this, new TransferenciasPeriodicasVerificacionResult() { Continuar = false });
            }
        }

        private bool CanExecuteAceptarPopupCommand()
        {
            return true;
        }
        public IMvxAsyncCommand CancelarPopupCommand
        {
            get
            {
                return _CancelarPopupCommand ?? (_CancelarPopupCommand = new MvxAsyncCommand(
                            async () =>
                            {
                                await ExecuteCancelarPopupCommand();
                            },
                            () =>
                            {
                                return CanExecuteCancelarPopupCommand();
                            }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Only hides the popup and keeps the screen open, so the user can edit the name and
        /// continue again.
        /// </summary>
        private async Task ExecuteCancelarPopupCommand()
        {
            try
            {
                MostrarPopPup = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteCancelarPopupCommand()
        {
            return true;
        }
    }

    /// <summary>
    /// Returned to the caller on close. Every close in the view model above sets Continuar, and
    /// only the non-NMTC close in ExecuteContinuarCommand also fills ResultVoP and
    /// NombreDestinatario.
    /// </summary>
    public class TransferenciasPeriodicasVerificacionResult
    {
        public bool? Continuar { get; set; }
        public ValidarVopResponse ResultVoP { get; set; }
        public string NombreDestinatario { get; set; }
    }

}
