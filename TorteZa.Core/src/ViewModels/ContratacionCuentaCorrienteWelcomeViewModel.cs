/*
 * Runs the first step of the account contracting wizard. Initialize builds the analytics
 * properties in _flat, reads age limits, a description and a welcome URL from the account
 * parameterisation, loads a header image and records a page state. ProcesarMensajeSimulador clears
 * private file data and navigates to the detail step, passing the same _flat. LeerDocumentoCommand
 * opens a linked PDF by URI. Initialisation failures navigate back, while failures when continuing
 * also record an error state.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Converters;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System;
using System.Linq;
using System.Net.Http;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds no members; the welcome step takes only what BaseViewModelArgs carries.
    /// </summary>
    public class ContratacionCuentaCorrienteWelcomeViewModelArgs : BaseViewModelArgs
    {
        public ContratacionCuentaCorrienteWelcomeViewModelArgs() { }
    }

    public class ContratacionCuentaCorrienteWelcomeViewModel : BaseReturnableWizardViewModel<ContratacionCuentaCorrienteWelcomeViewModelArgs>
    {
        private readonly IUsuarioManager _usuarioManager;
        /// <summary>
        /// Built in Initialize and reused by the welcome tracking and by navigation to the detail
        /// step; it stays null until Initialize reaches its assignment.
        /// </summary>
        private PropiedadesFlat _flat;
        private string _Descripcion;
        private byte[] _rutaImagen;
        private string _urlBienvenida;
        private int _EdadMinima;
        private int _EdadMaxima;
        private IMvxAsyncCommand<Uri> _leerDocumentoCommand;
        protected override bool IsNonReturnableCheckpoint => true;

        public ContratacionCuentaCorrienteWelcomeViewModel()
        {
            _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
        }

        /// <summary>
        /// Base initialisation runs outside the try block. ProductCode is set to an empty string
        /// and TransactionId is left unset. If SetParametros throws, the welcome state is not
        /// recorded and the error is handled with navigateBack: true.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                _flat = new PropiedadesFlat
                {
                    ProductName = "cuenta corriente",
                    ProcessName = "contratacion cuenta corriente",
                    ProcessOrigin = "contratar productos",
                    ProductCode = ""
                };

                await SetParametros();
                RegistrarWelcomeContratacionCuentaCorrienteFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Each parameter is applied only when its key exists, so a missing age key leaves that
        /// limit at 0 and a missing text key leaves the property null. int.Parse turns a value such
        /// as "18" into 18 but throws FormatException on letters, which ends initialisation through
        /// the caller's catch.
        /// </summary>
        private async Task SetParametros()
        {
            var parametros = await Mvx.IoCProvider.Resolve<IAltaCuentasManager>().ObtenerParametrizacionCuenta(TipoCuentaGeneral.CuentaCorriente);
            if (parametros.LinkInformacionCuenta.TryGetValue("EdadMinimaCuentaCorriente", out var valueEdadMinima))
            {
                EdadMinima = int.Parse(valueEdadMinima);
            }
            if (parametros.LinkInformacionCuenta.TryGetValue("EdadMaximaCuentaCorriente", out var valueEdadMaxima))
            {
                EdadMaxima = int.Parse(valueEdadMaxima);
            }
            if (parametros.LinkInformacionCuenta.TryGetValue("DescripcionCuentaCorriente", out var valueDescripcion))
            {
                Descripcion = valueDescripcion;
            }
            if (parametros.LinkInformacionCuenta.TryGetValue("UrlBienvenidaCuentaCorriente", out var valueurl))
            {
                UrlBienvenida = valueurl;
            }

            // The image is loaded after all four keys, so a failure here leaves those properties
            // set but still aborts initialisation; RutaImagen holds the returned bytes themselves.
            RutaImagen = await ObtenerImagen("contratacioncuentacorriente");
        }

        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        public string UrlBienvenida
        {
            get => _urlBienvenida;
            set => SetProperty(ref _urlBienvenida, value);
        }

        public int EdadMinima
        {
            get => _EdadMinima;
            set => SetProperty(ref _EdadMinima, value);
        }

        public int EdadMaxima
        {
            get => _EdadMaxima;
            set => SetProperty(ref _EdadMaxima, value);
        }

        /// <summary>
        /// Deletes private file data through IFileService before navigating, so if deletion throws,
        /// the detail step is never opened. On any failure the exception message is tracked as an
        /// error state before HandleTalvotixError runs, and IsBusy is cleared in the finally block.
        /// </summary>
        public async Task ProcesarMensajeSimulador(string jsonmessage)
        {
            try
            {
                IsBusy = true;
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                ContratacionCuentaCorrienteDetalleViewModelArgs viewModelArgs = new ContratacionCuentaCorrienteDetalleViewModelArgs
                {
                    Flat = _flat
                };
                await _navigationService.Navigate<ContratacionCuentaCorrienteDetalleViewModel, ContratacionCuentaCorrienteDetalleViewModelArgs>(viewModelArgs);
            }
            catch (Exception ex)
            {
                RegistrarErrorContratacionCuentaCorrienteFlat(ex.Message);
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Created once and cached; the Uri parameter comes from the binding, and a null Uri makes
        /// CanExecute return false.
        /// </summary>
        public IMvxAsyncCommand<Uri> LeerDocumentoCommand
        {
            get
            {
                _leerDocumentoCommand = _leerDocumentoCommand
                                        ?? new MvxAsyncCommand<Uri>(ExecuteLeerDocumentoCommand, CanExecuteLeerDocumentoCommand);
                return _leerDocumentoCommand;
            }
        }


        /// <summary>
        /// Mostramos el pdf en la interfaz con el nombre que nos enviaron
        /// </summary>
        private async Task ExecuteLeerDocumentoCommand(Uri url)
        {
            try
            {
                IsBusyDocumento = true;
                // The file name is the last path segment: for a path /docs/info.pdf the segments
                // are /, docs/ and info.pdf, so fileName is info.pdf, while a trailing slash would
                // remain in the segment. The saved name becomes DDMMYYYY_info.pdf, the URI string
                // is passed as the document source and the title is empty.
                string fileName = url.Segments[url.Segments.Count() - 1];
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(url.ToString(), (DateTime.Now.ToString("ddMMyyyy") + "_" + fileName), "");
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

        private bool CanExecuteLeerDocumentoCommand(Uri url)
        {
            return (url != null);
        }

        #region --> DATA_LAYER - ADOBE
        /// <summary>
        /// Returns null; analytics for this screen go through the TrackState calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Uses the _flat fields built in Initialize, so it must run after that assignment; unlike
        /// the error state, it sets no process term.
        /// </summary>
        private void RegistrarWelcomeContratacionCuentaCorrienteFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta corriente", "informacion ventajas", "", "", "")
                .WithProductName(_flat.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(_flat.ProductCode)
                .WithTransactionID(_flat.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(_flat.ProcessName)
                .WithProcessOrigin(_flat.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Puts the exception message both in the page content type, as error: followed by the
        /// message, and in the fourth subsection. Product values here come from
        /// InputParameter.Flat, not _flat, so they are null when the arguments carry no Flat.
        /// </summary>
        private void RegistrarErrorContratacionCuentaCorrienteFlat(string error)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + error)
                .WithSubsections("cuentas", "contratacion cuenta corriente", "error", error, "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
        #endregion
    }
}
