/*
 * View model for the first step of activating a card. Initialize copies the card and CVV from the
 * input arguments and masks the number. It then uses the card's identity-document state to decide
 * which PDF downloads and step-3 hint to show, and records an analytics state. The two download
 * commands fetch a base64 document from the card operations manager, make sure the name ends in
 * .pdf, and open it under a date-prefixed file name; both share the IsBusyDocumento flag. Continue
 * forwards the card, Flat, operation id, CVV and document info to ActivarTarjetaFirmaViewModel, so
 * Initialize must have run first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Clase que lleva la logica del wizard del paso 1 del proceso de activar la tarjeta elegida
    /// </summary>
    public class ActivarTarjetaViewModel : BaseReturnableWizardViewModel<ActivarTarjetaViewModelArgs>
    {
        /// <summary>
        /// Set only in Initialize from the input arguments; ExecuteContinuarCommand and
        /// VerificarTarjetaFlat read it, so both depend on Initialize having run.
        /// </summary>
        TarjetaManagerModel TarjetaProduct { get; set; }

        #region Propiedades
        string _NombreTarjeta;
        public string NombreTarjeta
        {
            get => _NombreTarjeta;
            set => SetProperty(ref _NombreTarjeta, value);
        }

        string _NumeroTarjeta;
        public string NumeroTarjeta
        {
            get => _NumeroTarjeta;
            set => SetProperty(ref _NumeroTarjeta, value);
        }

        string _CVV;
        public string CVV
        {
            get => _CVV;
            set => SetProperty(ref _CVV, value);
        }
        #endregion

        #region Comandos
        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Created on first access and cached; its can-execute check always returns true,
                // so the button is always enabled.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }
        #endregion

        #region Estados UI
        bool _MostrarPaso3;
        public bool MostrarPaso3 { get => _MostrarPaso3; set => SetProperty(ref _MostrarPaso3, value); }

        string _AceptacionCondicionesTexto;
        public string AceptacionCondicionesTexto
        {
            get => _AceptacionCondicionesTexto;
            set => SetProperty(ref _AceptacionCondicionesTexto, value);
        }
        #endregion


        #region Comandos Descarga de PDF's
        IMvxAsyncCommand _descargarINECommand;
        public IMvxAsyncCommand DescargarINECommand
        {
            get
            {
                // CanExecute reads DescargarINEVisible, and that property's setter calls
                // RaiseCanExecuteChanged, so a bound button is enabled exactly when the download
                // is visible.
                _descargarINECommand = _descargarINECommand ?? new MvxAsyncCommand(async () => await ExecuteDescargarINECommand(), () => CanExecuteDescargarINECommand());
                return _descargarINECommand;
            }
        }

        async Task ExecuteDescargarINECommand()
        {
            try
            {
                // IsBusyDocumento is shared with the precontract download; the finally block
                // resets it whether the request succeeds or throws.
                IsBusyDocumento = true;

                var manager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var documentManager = Mvx.IoCProvider.Resolve<Managers.IDocumentManager>();

                // Card number and operation id come straight from the input arguments, not from
                // TarjetaProduct, so this works even if the command runs before Initialize
                // finishes.
                var response = await manager.GetDocumentoIneActivacionTarjetaV2(InputParameter.TarjetaProduct.Numero, InputParameter.IdOperacion);

                string nombreDocumento = response.NombreDocumento;
                // The check is case-insensitive, so "doc.PDF" and "doc.pdf" keep their name while
                // "contrato" becomes "contrato.pdf".
                if (!nombreDocumento.ToUpper().EndsWith(".PDF"))
                {
                    nombreDocumento += ".pdf";
                }
                // The base64 text is decoded to bytes; the saved name is the current day, month
                // and four-digit year without separators, an underscore, then the adjusted name,
                // while the third argument keeps the server's name unchanged.
                await documentManager.OpenPdf(Convert.FromBase64String(response.Documento), DateTime.Now.ToString("ddMMyyyy") + "_" + nombreDocumento, response.NombreDocumento);
            }
            catch (Exception ex)
            {
                // Any failure, including a bad base64 string, lands here and goes to the shared
                // handler with false as the second argument, unlike Initialize, which passes true.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        bool CanExecuteDescargarINECommand()
        {
            return DescargarINEVisible;
        }

        bool _DescargarINEVisible;
        public bool DescargarINEVisible
        {
            get => _DescargarINEVisible;
            set
            {
                // Raising CanExecuteChanged after storing the value makes the command re-query
                // CanExecuteDescargarINECommand; reading DescargarINECommand here also creates the
                // command if it did not exist yet.
                SetProperty(ref _DescargarINEVisible, value);
                DescargarINECommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _decargarPreContractualCommand;
        public IMvxAsyncCommand DescargarPreContractualCommand
        {
            get
            {
                _decargarPreContractualCommand = _decargarPreContractualCommand ?? new MvxAsyncCommand(async () => await ExecuteDescargarPreContractualCommand(), () => CanExecuteDescargarPreContractualCommand());
                return _decargarPreContractualCommand;
            }
        }

        async Task ExecuteDescargarPreContractualCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var manager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var documentManager = Mvx.IoCProvider.Resolve<Managers.IDocumentManager>();

                // Same steps as the identity-document download, but fetches the precontract
                // document for the same card and operation.
                var response = await manager.GetPrecontratoActivacionTarjetaV2(InputParameter.TarjetaProduct.Numero, InputParameter.IdOperacion);

                string nombreDocumento = response.NombreDocumento;
                if (!nombreDocumento.ToUpper().EndsWith(".PDF"))
                {
                    nombreDocumento += ".pdf";
                }
                await documentManager.OpenPdf(Convert.FromBase64String(response.Documento), DateTime.Now.ToString("ddMMyyyy") + "_" + nombreDocumento, response.NombreDocumento);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        bool CanExecuteDescargarPreContractualCommand()
        {
            return DescargarPreContractualVisible;
        }

        bool _DescargarPreContractualVisible;
        /// <summary>
        /// Like DescargarINEVisible, this setter raises CanExecuteChanged, so the
        /// command's enabled state follows visibility.
        /// </summary>
        public bool DescargarPreContractualVisible
        {
            get => _DescargarPreContractualVisible;
            set
            {
                SetProperty(ref _DescargarPreContractualVisible, value);
                DescargarPreContractualCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion


        #region Eventos View

        public override async Task Initialize()
        {
            // The base initialization is awaited outside the try, so its exceptions are not routed
            // to HandleTalvotixError here.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                TarjetaProduct = InputParameter.TarjetaProduct;
                NombreTarjeta = TarjetaProduct.Alias;
                NumeroTarjeta = DisplayCardNumberConverter.OfuscarTarjeta(TarjetaProduct.Numero);
                CVV = InputParameter.CVV;

                var docResponse = InputParameter.InfoDocumentoIneTarjetaResponse.INEActivacion;
                // Worked cases: NoExiste shows only the precontract download and step 3; Pendiente
                // shows both downloads and step 3; Firmado hides both downloads and step 3; any
                // other value hides both downloads but shows step 3.
                DescargarPreContractualVisible = docResponse == TipoSituacionDocumentoIne.NoExiste || docResponse == TipoSituacionDocumentoIne.Pendiente;
                DescargarINEVisible = docResponse == TipoSituacionDocumentoIne.Pendiente;
                MostrarPaso3 = docResponse != TipoSituacionDocumentoIne.Firmado;

                // Runs last because it reads TarjetaProduct, which is only assigned a few lines
                // above.
                VerificarTarjetaFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Cleared in finally so the busy indicator stops even when initialization fails.
                IsBusy = false;
            }
        }


        async Task ExecuteContinuarCommand()
        {
            try
            {
                // Cvv is taken from the input arguments, not from the bindable CVV property, so
                // edits to CVV through the view are not forwarded.
                var args = new ActivarTarjetaFirmaViewModelArgs()
                {
                    TarjetaProduct = TarjetaProduct,
                    Flat = InputParameter.Flat,
                    IdOperacion = InputParameter.IdOperacion,
                    Cvv = InputParameter.CVV,
                    InfoDocumentoIneTarjetaResponse = InputParameter.InfoDocumentoIneTarjetaResponse
                };

                await _navigationService.Navigate<ActivarTarjetaFirmaViewModel, ActivarTarjetaFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        bool CanExecuteContinuarCommand()
        {
            return true;
        }

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;
        #endregion

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this screen sends its analytics from VerificarTarjetaFlat through
            // TrackState instead.
            return null;
        }

        // DataLayer
        public void VerificarTarjetaFlat()
        {
            // Writes the alias into the shared Flat object, which is also handed to the next step;
            // a null product yields an empty string.
            InputParameter.Flat.ProductName = TarjetaProduct?.Alias ?? "";

            // Describes step "2" of the "activar tarjeta" process with status "en curso", and tags
            // event 2 with the Flat's transaction id and process origin.
            var data = new DataLayerBuilder()
                .WithSubsections("tarjetas", "activar", "2 verifica tarjeta en tu poder", "", "", "")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("activar tarjeta")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter.Flat?.TransactionId)
                .Build();

            TrackState(data);
        }
    }
}
