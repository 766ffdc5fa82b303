/*
 * Gates a chain of document steps before the flow moves to ActivarTarjetaViewModel: an optional
 * INE download, a precontractual download, and a sign-and-accept toggle. Each command's
 * can-execute predicate reads flags, and each flag's setter calls RaiseCanExecuteChanged on the
 * commands that depend on it. DescargarINEVisible and INEDescargado unlock
 * DescargarPreContractualCommand, PrecontractualDescargado unlocks AceptarCommand, and Aceptado
 * unlocks ContinuarCommand. Both downloads fetch a Base64 document from ITarjetasOperatoriaManager
 * by TarjetaProduct.Numero and IdOperacion and pass the decoded bytes to IDocumentManager.OpenPdf.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// TarjetaProduct and CVV have internal setters, so only code in this assembly can assign them.
    /// All four values are read by this screen and forwarded by ExecuteContinuarCommand.
    /// </summary>
    public class ActivarTarjetaPrecontractualViewModelArgs : BaseViewModelArgs
    {
        public GetInfoDocumentoIneTarjetaResponse InfoDocumentoIneTarjetaResponse { get; set; }

        public Guid IdOperacion { get; set; }

        public TarjetaManagerModel TarjetaProduct { get; internal set; }

        public string CVV { get; internal set; }
    }

    public class ActivarTarjetaPrecontractualViewModel : BaseReturnableWizardViewModel<ActivarTarjetaPrecontractualViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        private IMvxAsyncCommand _descargarINECommand;

        private bool _DescargarINEVisible;

        private bool _INEDescargado;

        private IMvxAsyncCommand _decargarPreContractualCommand;

        private bool _PrecontractualDescargado;

        private IMvxAsyncCommand _aceptarCommand;

        /// <summary>
        /// This flag is not bound to the view. It records a successful
        /// FirmarPrecontratoActivacionTarjetaV2 call so that later Aceptar taps do not sign again.
        /// </summary>
        private bool _precontratoFirmado;

        private bool _Aceptado;

        private IMvxAsyncCommand _continuarCommand;

        public ActivarTarjetaPrecontractualViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // The INE step is shown and required only when INEActivacion is Obligatorio. The
                // setter also refreshes both download commands, so when the value is false the
                // precontractual download is enabled at once.
                DescargarINEVisible = InputParameter.InfoDocumentoIneTarjetaResponse.INEActivacion.Value == TipoSituacionDocumentoIne.Obligatorio;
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

      
        public IMvxAsyncCommand DescargarINECommand
            => _descargarINECommand ?? (_descargarINECommand = new MvxAsyncCommand(async () => await ExecuteDescargarINECommand(), () => CanExecuteDescargarINECommand()));

        private async Task ExecuteDescargarINECommand()
        {
            try
            {
                IsBusyDocumento = true;
                var _ITarjetasOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                var documentoDescargado = await _ITarjetasOperatoriaManager.GetDocumentoIneActivacionTarjetaV2(InputParameter.TarjetaProduct.Numero, InputParameter.IdOperacion);
                var nombreDoc = documentoDescargado.NombreDocumento;
                // The extension is added only when the name does not already end in .pdf in any
                // letter case: "Anexo" becomes "Anexo.pdf", while "Anexo.Pdf" is kept as it is.
                if (!nombreDoc.ToUpper().EndsWith(".PDF"))
                {
                    nombreDoc = nombreDoc + ".pdf";
                }

                // The saved name is prefixed with the current date in ddMMyyyy form plus an
                // underscore, while the untouched NombreDocumento goes as the third argument. A
                // string that is not valid Base64 throws FormatException and lands in the catch.
                await _documentManager.OpenPdf(Convert.FromBase64String(documentoDescargado.Documento), DateTime.Now.ToString("ddMMyyyy") + "_" + nombreDoc, documentoDescargado.NombreDocumento);
                INEDescargado = true;
            }
            catch (Exception ex)
            {
                // Clearing the flag on any failure locks the precontractual download again when
                // INE is required, even if an earlier attempt had succeeded.
                INEDescargado = false;
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteDescargarINECommand()
        {
            return DescargarINEVisible;
        }

        public bool DescargarINEVisible
        {
            get => _DescargarINEVisible;
            set
            {
                SetProperty(ref _DescargarINEVisible, value);
                DescargarINECommand.RaiseCanExecuteChanged();
                DescargarPreContractualCommand.RaiseCanExecuteChanged();
            }
        }

        public bool INEDescargado
        {
            get => _INEDescargado;
            set
            {
                SetProperty(ref _INEDescargado, value);
                DescargarPreContractualCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand DescargarPreContractualCommand
            => _decargarPreContractualCommand ?? (_decargarPreContractualCommand = new MvxAsyncCommand(async () => await ExecuteDescargarPreContractualCommand(), () => CanExecuteDescargarPreContractualCommand()));

        private async Task ExecuteDescargarPreContractualCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var _ITarjetasOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                var documentoDescargado = await _ITarjetasOperatoriaManager.GetPrecontratoActivacionTarjetaV2(InputParameter.TarjetaProduct.Numero, InputParameter.IdOperacion);

                var nombreDoc = documentoDescargado.NombreDocumento;
                if (!nombreDoc.ToUpper().EndsWith(".PDF"))
                {
                    nombreDoc = nombreDoc + ".pdf";
                }

                await _documentManager.OpenPdf(Convert.FromBase64String(documentoDescargado.Documento), DateTime.Now.ToString("ddMMyyyy") + "_" + nombreDoc, documentoDescargado.NombreDocumento);
                PrecontractualDescargado = true;
            }
            catch (Exception ex)
            {
                // A failed repeat download clears the flag and disables AceptarCommand again, even
                // after an earlier success.
                PrecontractualDescargado = false;
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteDescargarPreContractualCommand()
        {
            // The result is true when INE is not required, or when it is required and has been
            // downloaded. With DescargarINEVisible true and INEDescargado false, it returns false.
            return !DescargarINEVisible || INEDescargado;
        }

        public bool PrecontractualDescargado
        {
            get => _PrecontractualDescargado;
            set
            {
                SetProperty(ref _PrecontractualDescargado, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand AceptarCommand
            => _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand()));

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var _ITarjetasOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                // The signing call is made only until one succeeds; after that, each tap just
                // flips Aceptado. Traced: the first tap signs and sets Aceptado to true, the
                // second only sets it to false, and the third only sets it back to true.
                if (!_precontratoFirmado)
                {
                    await _ITarjetasOperatoriaManager.FirmarPrecontratoActivacionTarjetaV2(
                        InputParameter.TarjetaProduct.Numero,
                        InputParameter.IdOperacion);
                }

                _precontratoFirmado = true;
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                // On failure both flags return to false, so ContinuarCommand is disabled and the
                // next tap tries to sign again.
                _precontratoFirmado = false;
                Aceptado = false;
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return PrecontractualDescargado;
        }

        public bool Aceptado
        {
            get => _Aceptado;
            set
            {
                SetProperty(ref _Aceptado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand ContinuarCommand
            => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Forwards the incoming arguments unchanged to the next step, including the CVV
                // and IdOperacion received here.
                var nextViewModelArgs = new ActivarTarjetaViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    TarjetaProduct = InputParameter?.TarjetaProduct,
                    InfoDocumentoIneTarjetaResponse = InputParameter.InfoDocumentoIneTarjetaResponse,
                    IdOperacion = InputParameter.IdOperacion,
                    CVV = InputParameter.CVV
                };

                await _navigationService.Navigate<ActivarTarjetaViewModel, ActivarTarjetaViewModelArgs>(nextViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return Aceptado;
        }
    }
}
