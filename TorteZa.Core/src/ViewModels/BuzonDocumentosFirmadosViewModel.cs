/*
 * Loads the signed-documents inbox once during Initialize. Each document returned by the manager
 * becomes a row view model, rows are grouped by day, and an analytics page view is then logged
 * according to whether anything loaded. Every row holds the inbox's own VerDetalleCommand, so
 * tapping any row runs the inbox's handler. That handler opens the detail screen with the tapped
 * row and the inbox's Flat.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares no members of its own; the inherited Flat is read for analytics and passed on to
    /// the detail screen.
    /// </summary>
    public class BuzonDocumentosFirmadosViewModelArgs : BaseViewModelArgs
    {
    }

    /// <summary>
    /// The signed-documents inbox: lists documents grouped by date and opens the detail screen for
    /// a tapped row.
    /// </summary>
    public class BuzonDocumentosFirmadosViewModel
        : BaseViewModel<BuzonDocumentosFirmadosViewModelArgs>
    {
        #region Fields

        /// <summary>
        /// Null until the first load finishes, and null again whenever the service returns no
        /// documents.
        /// </summary>
        private ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>> _DocumentosFirmados;
        /// <summary>
        /// Stays false until DocumentosFirmados is assigned, so if loading throws, NoData is never
        /// set to true and no page view is sent.
        /// </summary>
        private bool _NoData;

        #endregion Fields

        #region Constructor

        public BuzonDocumentosFirmadosViewModel()
        {
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// If the manager call throws, both the list assignment and the analytics call are skipped,
        /// and the error goes to HandleTalvotixError with true; IsBusy is cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // Setting the list also sets NoData, and the analytics call below uses it, so the
                // assignment must come first.
                DocumentosFirmados = await LoadDocumentosFirmados();

                RegistrarAsuntosPendientesFlat();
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
        /// Returns null when the response or its document list is null or empty; the setter then
        /// turns that into NoData = true.
        /// </summary>
        private async Task<ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>>> LoadDocumentosFirmados()
        {
            // Stays null unless at least one document comes back, which is how the empty case
            // reaches the setter.
            ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>> planOfertas = null;

            var response = await Mvx.IoCProvider.Resolve<IDocumentosFirmadosManager>().ConsultaDocumentosFirmados();

            if (response != null && response.Documentos != null && response.Documentos.Any())
            {
                List<DocumentoFirmadoItemViewModel> documentos = new List<DocumentoFirmadoItemViewModel>();
                foreach (var item in response.Documentos)
                {
                    // Every row gets the same literal FirmasCompletadas text. VerDetalleCommand
                    // reads the inbox's lazily created command, so all rows share one instance.
                    DocumentoFirmadoItemViewModel documento = new DocumentoFirmadoItemViewModel
                    {
                        Concepto = item.Concepto,
                        FirmasCompletadas = "Firmas Completadas",
                        EsFirmaCompletada = item.EsFirmaCompletada,
                        FechaDocumento = item.FechaDocumento,
                        Id = item.Id,
                        VerDetalleCommand = VerDetalleCommand
                    };
                    documentos.Add(documento);
                }

                if (documentos != null && documentos.Any())
                {
                    // Rows are grouped by calendar day, not by month. The date is written as day,
                    // abbreviated month and two-digit year in the current culture, any periods are
                    // removed and the result is uppercased, so 5 March 2024 in an English culture
                    // gives the key "05 MAR 24". GroupBy keeps the order in which each day first
                    // appears in the response, and each group gets 0 as its first argument. Each
                    // row is copied through the copy constructor, so the groups hold new instances
                    // rather than those in documentos.
                    planOfertas = new ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>>(
                        documentos.GroupBy(m => m.FechaDocumento.ToString("dd MMM yy").Replace(".", "").ToUpper())
                        .Select(m => new ItemGroup<DocumentoFirmadoItemViewModel>(0, m.Key, m.Select(me => new DocumentoFirmadoItemViewModel(me)).AsEnumerable())
                        ));
                }
            }

            return planOfertas;
        }

        #endregion Public Methods

        #region Properties

        public ObservableCollection<ItemGroup<DocumentoFirmadoItemViewModel>> DocumentosFirmados
        {
            get => _DocumentosFirmados;
            set
            {
                SetProperty(ref _DocumentosFirmados, value);
                // NoData is recalculated on every assignment, so it is true for both a null list
                // and an empty one.
                if (value != null && value.Any())
                {
                    NoData = false;
                }
                else
                {
                    NoData = true;
                }
            }
        }

        public bool NoData
        {
            get => _NoData;
            set => SetProperty(ref _NoData, value);
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #endregion Properties

        #region VerDetalleCommand

        /// <summary>
        /// Created on the first read of VerDetalleCommand; since LoadDocumentosFirmados reads that
        /// property for every row, the first load with data creates it.
        /// </summary>
        MvxAsyncCommand<DocumentoFirmadoItemViewModel> _verDetalleCommand;

        public IMvxAsyncCommand<DocumentoFirmadoItemViewModel> VerDetalleCommand
        {
            get
            {
                // The final false disallows concurrent executions, so a second tap while a
                // navigation is still running does not run the handler again in parallel.
                return _verDetalleCommand ??
                    (_verDetalleCommand = new MvxAsyncCommand<DocumentoFirmadoItemViewModel>(
                        async (DocumentoFirmadoItemViewModel documento) => await ExecuteVerDetalleCommand(documento),
                        (DocumentoFirmadoItemViewModel documento) => CanExecuteVerDetalleCommand(), false));
            }
        }
        /// <summary>
        /// Hands the tapped row and the inbox's Flat to the detail screen, which reads the row's Id
        /// and Concepto; a navigation failure goes to HandleTalvotixError without the second
        /// argument.
        /// </summary>
        private async Task ExecuteVerDetalleCommand(DocumentoFirmadoItemViewModel documento)
        {
            try
            {
                var args = new BuzonDocumentosFirmadosDetalleViewModelArgs
                {
                    DocumentoSeleccionado = documento,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<BuzonDocumentosFirmadosDetalleViewModel,
                         BuzonDocumentosFirmadosDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVerDetalleCommand() { return true; }

        #endregion

        #region AdobeAnalytics
        /// <summary>
        /// Sends either the empty-inbox page view or the full-list page view, depending on NoData.
        /// </summary>
        private void RegistrarAsuntosPendientesFlat()
        {
            if (NoData)
            {
                TrackState(new DataLayerBuilder()
                .WithSubsections(sub1: "buzon",
                                 sub2: "documentos firmados",
                                 sub3: "vacio",
                                 sub4: "",
                                 sub5: "",
                                 sub6: "")
                .WithProductName("buzon")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
            }
            else
            {
                TrackState(new DataLayerBuilder()
                .WithSubsections(sub1: "buzon",
                                 sub2: "documentos firmados",
                                 sub3: "listado completo",
                                 sub4: "",
                                 sub5: "",
                                 sub6: "")
                .WithProductName("buzon")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
            }
        }

        #endregion AdobeAnalytics
    }

    /// <summary>
    /// A row in the signed-documents list. Setting FechaDocumento also updates its display string.
    /// </summary>
    public class DocumentoFirmadoItemViewModel
        : ParcialBaseViewModel
    {
        #region Fields

        private string _Concepto;
        private bool _EsFirmaCompletada;
        private DateTime _FechaDocumento;
        private string _FechaDocumentoStr;
        private string _Id;
        private string _FirmasCompletadas;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Used by LoadDocumentosFirmados through an object initializer; the copy constructor below
        /// builds the instances that end up in the groups.
        /// </summary>
        public DocumentoFirmadoItemViewModel()
        {
        }

        /// <summary>
        /// Copy constructor that copies every field, including the shared command.
        /// FechaDocumentoStr is rebuilt by the FechaDocumento setter.
        /// </summary>
        public DocumentoFirmadoItemViewModel(DocumentoFirmadoItemViewModel me)
        {
            this.Concepto = me.Concepto;
            this.EsFirmaCompletada = me.EsFirmaCompletada;
            this.FechaDocumento = me.FechaDocumento;
            this.Id = me.Id;
            this.FirmasCompletadas = me.FirmasCompletadas;
            this.VerDetalleCommand = me.VerDetalleCommand;
        }

        #endregion Constructor

        #region Properties

        public string Concepto
        {
            get => _Concepto;
            set
            {
                SetProperty(ref _Concepto, value);
            }
        }

        public bool EsFirmaCompletada
        {
            get => _EsFirmaCompletada;
            set
            {
                SetProperty(ref _EsFirmaCompletada, value);
            }
        }

        public DateTime FechaDocumento
        {
            get => _FechaDocumento;
            set
            {
                SetProperty(ref _FechaDocumento, value);
                // Keeps the display text in step with the date. For example, 5 March 2024 becomes
                // "05/03/2024".
                FechaDocumentoStr = value.ToString("dd/MM/yyyy");
            }
        }

        public string FechaDocumentoStr
        {
            get => _FechaDocumentoStr;
            set
            {
                SetProperty(ref _FechaDocumentoStr, value);
            }
        }

        public string Id
        {
            get => _Id;
            set
            {
                SetProperty(ref _Id, value);
            }
        }

        public string FirmasCompletadas
        {
            get => _FirmasCompletadas;
            set
            {
                SetProperty(ref _FirmasCompletadas, value);
            }
        }

        #endregion

        #region VerDetalleCommand

        /// <summary>
        /// The inbox sets this to its own command and the copy constructor carries it along; the
        /// row never creates one itself, so a row built without it binds to null.
        /// </summary>
        private IMvxAsyncCommand<DocumentoFirmadoItemViewModel> _VerDetalleCommand;

        public IMvxAsyncCommand<DocumentoFirmadoItemViewModel> VerDetalleCommand
        {
            get => _VerDetalleCommand;
            set
            {
                SetProperty(ref _VerDetalleCommand, value);
            }
        }

        #endregion
    }
}
