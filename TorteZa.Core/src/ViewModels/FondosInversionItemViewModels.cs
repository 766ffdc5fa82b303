/*
 * View models for the investment-fund screens: shared fund documentation, one item per document, a
 * selectable fund row and a plain record of a fund operation. DocumentacionComunFondosViewModel is
 * built only through its two factories, from the precontractual PDF as bytes and the regulatory
 * documents as URLs. Its commands save or download each PDF to a local path. They then navigate to
 * an embedded viewer, which on Android opens only after a permission check. The precontractual
 * acceptance switch takes a value only after that PDF has been opened.
 * FondoInversionListItemViewModel reports its own selection to its parent category.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds the documents for a fund sale or transfer and opens them. Build it with
    /// CreateForDetalleVentas or CreateForTraspasosDetalle, because the document fields are set
    /// only by those factories. The visibility flags are computed once there and are not recomputed
    /// later.
    /// </summary>
    public class DocumentacionComunFondosViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Raw bytes of the precontractual PDF. Null means there is no document, which hides its
        /// panel and disables its command.
        /// </summary>
        private byte[] _documentoInformacionPrecontracual;
        /// <summary>
        /// Regulatory documents shown by VerInformacionReglamentariaCommand. The factories store an
        /// unmaterialized Select, so each enumeration builds new item instances.
        /// </summary>
        private IEnumerable<DocumentoFondoViewModel> _listadoDocumentosPdf;
        /// <summary>
        /// Both factories set this to null, so the global-accounts panel starts hidden and its
        /// command cannot execute.
        /// </summary>
        private string _urlInformacionCuentasGlobales;
        private readonly IFileService _fileService;
        private readonly IDocumentManager _documentManager;
        private bool _informacionPrecontractualVisible;
        private MvxAsyncCommand _verInformacionPrecontractualCommand;
        private MvxAsyncCommand _verInformacionReglamentariaCommand;
        private bool _informacionCuentasGlobalesVisible;
        private MvxAsyncCommand _verInformacionCuentasGlobalesCommand;
        private bool _notaVisible;
        private bool _aceptacionCondicionesVisible;
        private bool _condicionesInformacionPrecontractualAceptada;
        /// <summary>
        /// Gate for CondicionesInformacionPrecontractualAceptada. It starts false and becomes true
        /// only when the precontractual PDF command runs.
        /// </summary>
        private bool _condicionesInformacionPrecontractualAceptadaEnabled;
        private IMvxCommand<DocumentoFondoViewModel> _abrirEnlacePdfPorUrlCommand;

        /// <summary>
        /// Factory for the sales detail screen. The precontractual panel shows only when bytes are
        /// supplied, and the note is always shown. The acceptance switch stays hidden here.
        /// </summary>
        internal static DocumentacionComunFondosViewModel CreateForDetalleVentas(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.FondosDocumentos> documentos,
            byte[] documentoPrecontractual)
        {

            var viewModel = new DocumentacionComunFondosViewModel()
            {
                InformacionPrecontractualVisible = documentoPrecontractual != null,
                _documentoInformacionPrecontracual = documentoPrecontractual,
                _listadoDocumentosPdf = BuildListadoDocumentosFondos(documentos),
                _urlInformacionCuentasGlobales = null
            };

            // Evaluates to false here, because the URL was just set to null.
            viewModel.InformacionCuentasGlobalesVisible = !String.IsNullOrEmpty(viewModel._urlInformacionCuentasGlobales);
            viewModel.NotaVisible = true;
            return viewModel;

        }

        /// <summary>
        /// Factory for the transfer detail screen. It differs from the sales factory by showing the
        /// acceptance switch instead of the note.
        /// </summary>
        internal static DocumentacionComunFondosViewModel CreateForTraspasosDetalle(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.FondosDocumentos> documentos,
            byte[] documentoPrecontractual)
        {
            var viewModel = new DocumentacionComunFondosViewModel
            {
                _documentoInformacionPrecontracual = documentoPrecontractual,
                InformacionPrecontractualVisible = documentoPrecontractual != null,
                _listadoDocumentosPdf = BuildListadoDocumentosFondos(documentos),
                _urlInformacionCuentasGlobales = null
            };

            viewModel.InformacionCuentasGlobalesVisible = !String.IsNullOrEmpty(viewModel._urlInformacionCuentasGlobales);

            // The acceptance switch appears exactly when there is a precontractual document the
            // customer can open first.
            viewModel.AceptacionCondicionesVisible = viewModel.InformacionPrecontractualVisible;

            return viewModel;
        }

        /// <summary>
        /// Maps each backend document to an item with its name and URL and no selection command.
        /// Select throws at once on a null sequence but defers the mapping, so each enumeration
        /// creates fresh items.
        /// </summary>
        private static IEnumerable<DocumentoFondoViewModel> BuildListadoDocumentosFondos(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.FondosDocumentos> documentos)
        {
            return documentos.Select(d => {
                return new DocumentoFondoViewModel()
                {
                    Nombre = d.Nombre,
                    URL = d.Url,
                    SeleccionarDocumentoCommand = null
                };
            });
        }

        /// <summary>
        /// Eager counterpart of the mapping above, for DocumentoFondos links. It copies Nombre and
        /// URL into a new list in input order.
        /// </summary>
        private static IEnumerable<DocumentoFondoViewModel> BuildListadoDocumentos(IEnumerable<DocumentoFondos> enlacesPdf)
        {
            var listado = new List<DocumentoFondoViewModel>();

            foreach (var enlace in enlacesPdf)
            {
                var documentoFondoViewModel = new DocumentoFondoViewModel()
                {
                    Nombre = enlace.Nombre,
                    URL = enlace.URL,
                    SeleccionarDocumentoCommand = null
                };

                listado.Add(documentoFondoViewModel);
            }

            return listado;
        }

        /// <summary>
        /// Both services are resolved from the MvvmCross container at construction, so they must be
        /// registered before a factory is called.
        /// </summary>
        public DocumentacionComunFondosViewModel()
        {
            _fileService = Mvx.IoCProvider.Resolve<IFileService>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
        }

        public bool InformacionPrecontractualVisible
        {
            get { return _informacionPrecontractualVisible; }
            private set { SetProperty(ref _informacionPrecontractualVisible, value); }
        }

        /// <summary>
        /// The command is created lazily on first access and then reused. Passing false keeps it
        /// from starting again while a previous run is still in progress.
        /// </summary>
        public MvxAsyncCommand VerInformacionPrecontractualCommand => _verInformacionPrecontractualCommand ??
            (_verInformacionPrecontractualCommand = new MvxAsyncCommand(async () => await ExecuteVerInformacionPrecontractualCommand(),
                () => CanExecuteVerInformacionPrecontractualCommand(), false));

        private async Task ExecuteVerInformacionPrecontractualCommand()
        {
            try
            {
                // The flag is set before the PDF opens, so the acceptance switch is unlocked even
                // if opening the PDF throws.
                CondicionesInformacionPrecontractualAceptadaEnabled = true;
                // Uses the byte-array overload: the bytes are saved to a local file and shown in
                // the platform viewer.
                await AbrirEnlacePdf(_documentoInformacionPrecontracual, "Fondos-InformacionPrecontractual.pdf", GetLocalizedText("TituloPaginaDocumento"));
            }
            catch (Exception)
            {
            }
        }
        private bool CanExecuteVerInformacionPrecontractualCommand()
        {
            // Read each time the command's state is queried. The field is set only by the
            // factories, so the result is fixed for the life of the instance.
            return _documentoInformacionPrecontracual != null;
        }

        public MvxAsyncCommand VerInformacionReglamentariaCommand => _verInformacionReglamentariaCommand ??
            (_verInformacionReglamentariaCommand = new MvxAsyncCommand(async () => await ExecuteVerInformacionReglamentariaCommand(),
                () => CanExecuteVerInformacionReglamentariaCommand(), false));

        private async Task ExecuteVerInformacionReglamentariaCommand()
        {
            try
            {

                // Passes the stored sequence as it is. The list screen enumerates it and receives
                // newly built items.
                var viewArgs = new ListaDocumentoFondosViewModelArgs
                {
                    Title = GetLocalizedText("PanelInformacionReglamentaria"),
                    Documentos = _listadoDocumentosPdf
                };

                // Any exception from navigation is caught below and discarded, so a failure leaves
                // the current screen unchanged.
                await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<ListaDocumentoFondosViewModel, ListaDocumentoFondosViewModelArgs>(viewArgs);

            }
            catch (Exception)
            {
            }
        }
        private bool CanExecuteVerInformacionReglamentariaCommand()
        {
            return true;
        }


        public bool InformacionCuentasGlobalesVisible
        {
            get { return _informacionCuentasGlobalesVisible; }
            private set { SetProperty(ref _informacionCuentasGlobalesVisible, value); }
        }

        public MvxAsyncCommand VerInformacionCuentasGlobalesCommand => _verInformacionCuentasGlobalesCommand ??
            (_verInformacionCuentasGlobalesCommand = new MvxAsyncCommand(async () => await ExecuteVerInformacionCuentasGlobalesCommand(),
                () => CanExecuteVerInformacionCuentasGlobalesCommand(), false));

        private async Task ExecuteVerInformacionCuentasGlobalesCommand()
        {
            try
            {
                // Uses the string overload, which downloads the file through the document manager
                // before showing it.
                await AbrirEnlacePdf(_urlInformacionCuentasGlobales, "Informacion-Cuentas-Globales.pdf", GetLocalizedText("TituloPaginaCuentasglobales"));
            }
            catch (Exception)
            {
            }
        }
        private bool CanExecuteVerInformacionCuentasGlobalesCommand()
        {
            // False whenever the URL is null or empty, which is always the case with the two
            // factories in this class.
            return !String.IsNullOrEmpty(_urlInformacionCuentasGlobales);
        }

        public bool NotaVisible
        {
            get { return _notaVisible; }
            internal set { SetProperty(ref _notaVisible, value); }
        }

        public bool AceptacionCondicionesVisible
        {
            get { return _aceptacionCondicionesVisible; }
            private set { SetProperty(ref _aceptacionCondicionesVisible, value); }
        }

        /// <summary>
        /// A switch bound to this property keeps its value until the precontractual PDF has been
        /// opened.
        /// </summary>
        public bool CondicionesInformacionPrecontractualAceptada
        {
            get => _condicionesInformacionPrecontractualAceptada;
            set
            {
                if (CondicionesInformacionPrecontractualAceptadaEnabled)
                {
                    SetProperty(ref _condicionesInformacionPrecontractualAceptada, value);
                }
                else
                {
                    // The stored value is left unchanged, but a change notification is raised
                    // anyway. This makes a two-way bound control re-read the old value and snap
                    // back.
                    RaisePropertyChanged(() => CondicionesInformacionPrecontractualAceptada);
                }
            }
        }

        public bool CondicionesInformacionPrecontractualAceptadaEnabled
        {
            get { return _condicionesInformacionPrecontractualAceptadaEnabled; }
            private set { SetProperty(ref _condicionesInformacionPrecontractualAceptadaEnabled, value); }
        }

        /// <summary>
        /// Item-level command for opening one document by its URL. It is disabled for a null item
        /// or an empty URL.
        /// </summary>
        public IMvxCommand<DocumentoFondoViewModel> AbrirEnlacePdfPorUrlCommand => _abrirEnlacePdfPorUrlCommand ??
            (_abrirEnlacePdfPorUrlCommand = new MvxAsyncCommand<DocumentoFondoViewModel>(
                async documento => await ExecuteAbrirEnlacePdfPorUrlCommand(documento),
                documento => CanExecuteAbrirEnlacePdfPorUrlCommand(documento)));

        private async Task ExecuteAbrirEnlacePdfPorUrlCommand(DocumentoFondoViewModel documento)
        {
            try
            {
                // Throws for a relative or malformed URL. The exception is caught below, so
                // nothing opens.
                var uri = new Uri(documento.URL);

                // The local file name is the last path segment, excluding any query. For example,
                // a URL whose path is /docs/folleto.pdf followed by ?v=2 gives folleto.pdf.
                var filename = Path.GetFileName(uri.LocalPath);

                // An empty title is passed, so the viewer shows no page title for these documents.
                await AbrirEnlacePdf(documento.URL, $"{filename}", "");
            }
            catch (Exception)
            {
            }
        }

        private bool CanExecuteAbrirEnlacePdfPorUrlCommand(DocumentoFondoViewModel documento)
        {
            return documento != null && !String.IsNullOrEmpty(documento.URL);
        }
        /// <summary>
        /// Opens an in-memory PDF. On a platform that is neither Android nor iOS, the file is saved
        /// but nothing is shown.
        /// </summary>
        private async Task AbrirEnlacePdf(byte[] rawdoc, string filename, string title)
        {
            // Both platform methods below save the same bytes again under the same name and use
            // the path they return.
            _fileService.SaveDocument(rawdoc, filename);

            if (App.IsAndroid())
            {
                await MostrarEnlacePdfAndroid(rawdoc, filename, title);
            }
            else if (App.IsiOS())
            {
                await MostrarEnlacePdfIOS(rawdoc, filename, title);
            }
        }

        /// <summary>
        /// The path returned by SaveDocument becomes the Url of the embedded web view.
        /// </summary>
        private async Task MostrarEnlacePdfIOS(byte[] rawdoc, string name, string title)
        {
            var filedest = _fileService.SaveDocument(rawdoc, name);
            await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(new EmbedWebViewModelArgs
            {
                Title = title,
                Url = filedest
            });
        }


        /// <summary>
        /// Android path: the PDF is saved and shown only after the permission check. Otherwise
        /// nothing happens and no error is reported.
        /// </summary>
        private async Task MostrarEnlacePdfAndroid(byte[] rawdoc, string name, string title)
        {
            var permisosService = Mvx.IoCProvider.Resolve<IPermissionsService>();
            var pService = Mvx.IoCProvider.Resolve<IPdfService>();

            // A missing permissions service is treated like a denied permission.
            if (permisosService != null && permisosService.CheckPermissions())
            {

                var destination = _fileService.SaveDocument(rawdoc, name);

                var argWeb = new EmbedPdfWebViewModelArgs
                {
                    Title = title,
                    Url = destination
                };

                await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(argWeb);
            }
        }

        /// <summary>
        /// Opens a PDF by URL. A malformed URL or any failure during download or navigation is
        /// caught and discarded here, as well as in the calling command.
        /// </summary>
        private async Task AbrirEnlacePdf(string url, string filename, string title)
        {
            try
            {
                // Parsing once here means both platform methods receive a validated Uri. They
                // download from its AbsoluteUri.
                var uri = new Uri(url);

                if (App.IsAndroid())
                {
                    await MostrarEnlacePdfAndroid(uri, filename, title);
                }
                else if (App.IsiOS())
                {
                    await MostrarEnlacePdfIOS(uri, filename, title);
                }
            }
            catch (Exception)
            {
            }
        }

        private async Task MostrarEnlacePdfIOS(Uri url, string name, string title)
        {
            // Waits for the download to finish, then uses the local path returned by DownloadFile
            // as the viewer URL.
            var filedest = await _documentManager.DownloadFile(url.AbsoluteUri, name);
            await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(new EmbedWebViewModelArgs
            {
                Title = title,
                Url = filedest
            });
        }

        /// <summary>
        /// Same permission rule as the byte-array Android version. The file is downloaded only
        /// after the check passes.
        /// </summary>
        private async Task MostrarEnlacePdfAndroid(Uri url, string name, string title)
        {
            var permisosService = Mvx.IoCProvider.Resolve<IPermissionsService>();
            var pService = Mvx.IoCProvider.Resolve<IPdfService>();

            if (permisosService != null && permisosService.CheckPermissions())
            {

                var destination = await _documentManager.DownloadFile(url.AbsoluteUri, name);

                var argWeb = new EmbedPdfWebViewModelArgs
                {
                    Title = title,
                    Url = destination
                };

                await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(argWeb);
            }
        }
    }

    /// <summary>
    /// One document row. The factories in this file set only Nombre and URL, leaving
    /// RequiereAceptacionCliente and Leido false and the selection command null.
    /// </summary>
    public class DocumentoFondoViewModel : ParcialBaseViewModel
    {
        private string _nombre;
        private string _url;
        private IMvxCommand<DocumentoFondoViewModel> _seleccionarDocumentoCommand;
        private bool _RequiereAceptacionCliente;
        private bool _Leido;

        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }

        public string URL
        {
            get => _url;
            set =>  SetProperty(ref _url, value); 
        }

        public IMvxCommand<DocumentoFondoViewModel> SeleccionarDocumentoCommand
        {
            get { return _seleccionarDocumentoCommand; }
            set { SetProperty(ref _seleccionarDocumentoCommand, value); }
        }

        /// <summary>
        /// The shown code never reads these two flags. They are settable bindable values for
        /// whoever builds the items.
        /// </summary>
        public bool RequiereAceptacionCliente
        {
            get => _RequiereAceptacionCliente;
            set => SetProperty(ref _RequiereAceptacionCliente, value);
        }

        public bool Leido
        {
            get { return _Leido; }
            set { SetProperty(ref _Leido, value); }
        }

        public string Leer
        {
            get
            {
                return "Leer documento";
            }
        }


    }

    /// <summary>
    /// One fund row in a category list. Each numeric setter also notifies the matching formatted
    /// string property. Selecting the row notifies the parent category.
    /// </summary>
    public class FondoInversionListItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// May be null. Selection notification uses a null-conditional call, so a row without a
        /// category simply notifies no one.
        /// </summary>
        private readonly CategoriaFondosInversionListItemViewModel _categoriaPadre;
        private string _nombre;
        private string _nombreLargo;
        private string _codigo;
        private double _rentabilidadAñoActual;
        private double _rentabilidad1Año;
        private double _rentabilidad2Años;
        private double _rentabilidad3Años;
        private double _rentabilidad4Años;
        private double _rentabilidad5Años;
        private double _nivelRiesgo;
        private double _volatilidad;

        private bool _seleccionado;
        private IMvxCommand _seleccionarCommand;
        private string _masInfoUrl;
        private AmountViewModel _saldo;

        private IMvxAsyncCommand<FondoInversionListItemViewModel> _verMasInformacionCommand;

        public FondoInversionListItemViewModel(CategoriaFondosInversionListItemViewModel categoria)
        {
            _categoriaPadre = categoria;
        }

        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }
        public string NombreLargo
        {
            get { return _nombreLargo; }
            set { SetProperty(ref _nombreLargo, value); }
        }

        public string Codigo
        {
            get { return _codigo; }
            set { SetProperty(ref _codigo, value); }
        }

        public double RentabilidadAñoActual
        {
            get { return _rentabilidadAñoActual; }
            set
            {
                SetProperty(ref _rentabilidadAñoActual, value);
                // RentabilidadAñoActualStr is computed on every read, so its change must be raised
                // by hand. Without it, the bound text would keep showing the old value.
                RaisePropertyChanged("RentabilidadAñoActualStr");
            }
        }
        public string RentabilidadAñoActualStr
        {
            get
            {
                // The localized format receives the current-year return as its only argument.
                return string.Format(GetLocalizedText("AñoActual"), RentabilidadAñoActual);
            }
        }

        public double Rentabilidad1Año
        {
            get { return _rentabilidad1Año; }
            set
            {
                SetProperty(ref _rentabilidad1Año, value);
                RaisePropertyChanged("Rentabilidad1AñoStr");
            }
        }

        public string Rentabilidad1AñoStr
        {
            get
            {
                // The year shown is computed from the clock on every read. In year Y, this label
                // formats Y - 1 and the one-year return. The 2- to 5-year labels use Y - 2 through
                // Y - 5.
                return string.Format(GetLocalizedText("AñoTAE"), DateTime.Now.Year - 1, Rentabilidad1Año);
            }
        }

        public double Rentabilidad2Años
        {
            get { return _rentabilidad2Años; }
            set
            {
                SetProperty(ref _rentabilidad2Años, value);
                RaisePropertyChanged("Rentabilidad2AñosStr");
            }
        }

        public string Rentabilidad2AñosStr
        {
            get
            {
                return string.Format(GetLocalizedText("AñoTAE"), DateTime.Now.Year - 2, Rentabilidad2Años);
            }
        }

        public double Rentabilidad3Años
        {
            get { return _rentabilidad3Años; }
            set
            {
                SetProperty(ref _rentabilidad3Años, value);
                RaisePropertyChanged("Rentabilidad3AñosStr");
            }
        }

        public string Rentabilidad3AñosStr
        {
            get
            {
                return string.Format(GetLocalizedText("AñoTAE"), DateTime.Now.Year - 3, Rentabilidad3Años);
            }
        }

        public double Rentabilidad4Años
        {
            get { return _rentabilidad4Años; }
            set
            {
                SetProperty(ref _rentabilidad4Años, value);
                RaisePropertyChanged("Rentabilidad4AñosStr");
            }
        }

        public string Rentabilidad4AñosStr
        {
            get
            {
                return string.Format(GetLocalizedText("AñoTAE"), DateTime.Now.Year - 4, Rentabilidad4Años);
            }
        }

        public double Rentabilidad5Años
        {
            get { return _rentabilidad5Años; }
            set
            {
                SetProperty(ref _rentabilidad5Años, value);
                RaisePropertyChanged("Rentabilidad5AñosStr");
            }
        }

        public string Rentabilidad5AñosStr
        {
            get
            {
                return string.Format(GetLocalizedText("AñoTAE"), DateTime.Now.Year - 5, Rentabilidad5Años);
            }
        }

        public double NivelRiesgo
        {
            get { return _nivelRiesgo; }
            set
            {
                SetProperty(ref _nivelRiesgo, value);
                RaisePropertyChanged("NivelRiesgoStr");
            }
        }

        public string NivelRiesgoStr
        {
            get
            {
                // The risk level is a double, so the localized format decides how many decimals
                // are shown.
                return string.Format(GetLocalizedText("NivelRiesgo"), NivelRiesgo);
            }
        }


        public double Volatilidad
        {
            get { return _volatilidad; }
            set
            {
                SetProperty(ref _volatilidad, value);
                RaisePropertyChanged("VolatilidadStr");
            }
        }

        public string VolatilidadStr
        {
            get
            {
                return string.Format(GetLocalizedText("Volatilidad"), Volatilidad);
            }
        }

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set
            {
                // SetProperty returns true only when the value actually changes. Assigning the
                // same value again therefore does not notify the parent a second time.
                if (SetProperty(ref _seleccionado, value))
                {
                    OnSeleccionadoChanged();
                }
            }
        }

        public IMvxCommand SeleccionarCommand
        {
            get { return _seleccionarCommand; }
            set { SetProperty(ref _seleccionarCommand, value); }
        }

        public string MasInfoUrl
        {
            get { return _masInfoUrl; }
            set { SetProperty(ref _masInfoUrl, value); }
        }

        public AmountViewModel Saldo
        {
            get { return _saldo; }
            set { SetProperty(ref _saldo, value); }
        }

        public IMvxAsyncCommand<FondoInversionListItemViewModel> VerMasInformacionCommand
        {
            get { return _verMasInformacionCommand; }
            set { SetProperty(ref _verMasInformacionCommand, value); }
        }

        /// <summary>
        /// Only a transition to selected is reported. Deselecting a row never calls the parent, so
        /// any clearing of other rows is left to the category.
        /// </summary>
        private void OnSeleccionadoChanged()
        {
            if (Seleccionado)
            {
                _categoriaPadre?.OnFondoInversionSeleccionado(this);
            }
        }


    }

    /// <summary>
    /// Plain data for one fund operation, with auto-properties that raise no change notification.
    /// Bound views will not refresh if a value is changed after binding.
    /// </summary>
    public class FondoInversionOperacionItemViewModel
    {
        public string NombreCuenta { get; set; }
        public string NumeroCuenta { get; set; }
        public string NombreFondo { get; set; }
        public string ClaveValor { get; set; }
        public string ISIN { get; set; }

        public AmountViewModel Importe { get; set; }
        public AmountViewModel Comision { get; set; }
        public decimal Participaciones { get; set; }
        /// <summary>
        /// Both dates are nullable, so an operation may carry neither the order date nor the
        /// application date.
        /// </summary>
        public DateTime? Orden { get; set; }
        public DateTime? Aplica { get; set; }
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.TipoReembolso TipoReembolso { get; set; }
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.TipoOperacionFondos TipoOperacion { get; set; }
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.TipoTraspaso  TipoTraspaso{ get; set; }
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.TipoTraspasoExterno  TipoTraspasoExterno{ get; set; }


        public IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.DocumentoFondoDto> Documentos { get; set; }
        public bool RequierePrecontractual { get; set; }

        public string AvisoMifid { get; set; }
    }
}
