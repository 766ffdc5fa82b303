/*
 * Loads the user's pending documents and shows them grouped by day. Each list item is given one
 * shared command, and that command opens the detail screen for the chosen item. Initialize takes
 * the tracking context from its arguments or builds a default one. It then loads the documents,
 * and assigning them sets NoData. Finally it tracks an empty or full list state according to
 * NoData. AsuntoListItemViewModel is the bindable row, and its copy constructor is what the
 * grouping uses.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// This type declares no members of its own. Flat is read from it, so that property comes from
    /// BaseViewModelArgs.
    /// </summary>
    public class BuzonAsuntosPendientesViewModelArgs : BaseViewModelArgs
    {
        public BuzonAsuntosPendientesViewModelArgs() : base()
        {
        }
    }

    public class BuzonAsuntosPendientesViewModel : BaseViewModel<BuzonAsuntosPendientesViewModelArgs>
    {
        /// <summary>
        /// Tracking context for analytics. It comes from the arguments, or it is a new one whose
        /// ProcessOrigin is "buzon".
        /// </summary>
        PropiedadesFlat _flat;
        private ObservableCollection<ItemGroup<AsuntoListItemViewModel>> correspondenciaPendiente;
        private bool _NoData;
        private IMvxAsyncCommand<AsuntoListItemViewModel> _seleccionarAsuntoPendienteCommand;

        public BuzonAsuntosPendientesViewModel()
        {
        }

        /// <summary>
        /// The order matters: NoData is set only by the CorrespondenciaPendiente setter, and
        /// tracking reads NoData. If loading throws, control jumps to the catch block and no state
        /// is tracked.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "buzon" };
                CorrespondenciaPendiente = await LoadAsuntosPendientes();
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
        /// Returns null when the response, its Documentos or the list itself is empty. Otherwise it
        /// returns groups keyed by the day of each document's date.
        /// </summary>
        private async Task<ObservableCollection<ItemGroup<AsuntoListItemViewModel>>> LoadAsuntosPendientes()
        {
            var manager = Mvx.IoCProvider.Resolve<IAsuntosPendientesManager>();
            ConsultaDocumentosPendientesResponse documents = await manager.ConsultaDocumentosPendientes();

            ObservableCollection<ItemGroup<AsuntoListItemViewModel>> result = null;

            if (documents != null && documents.Documentos != null && documents.Documentos.Any())
            {
                List<AsuntoListItemViewModel> asuntosList = new List<AsuntoListItemViewModel>();
                foreach (var item in documents.Documentos)
                {
                    AsuntoListItemViewModel documentoViewModel = new AsuntoListItemViewModel()
                    {
                        Concepto = item.Concepto,
                        FechaDocumento = item.FechaDocumento,
                        Id = item.Id
                    };

                    asuntosList.Add(documentoViewModel);
                }

                if (asuntosList != null && asuntosList.Any())
                {
                    // The key is the date as "dd MMM yy", with any dot from the culture's month
                    // abbreviation removed and the result upper-cased. Items dated the same day
                    // share one group whatever their time. Groups follow the order in which each
                    // key first appears, and every item is replaced by a copy made with the copy
                    // constructor.
                    ObservableCollection<ItemGroup<AsuntoListItemViewModel>> asuntoGroup = new ObservableCollection<ItemGroup<AsuntoListItemViewModel>>(
                        asuntosList.GroupBy(m => m.FechaDocumento.ToString("dd MMM yy").Replace(".", "").ToUpper()).Select(m =>
                            new ItemGroup<AsuntoListItemViewModel>(0, m.Key, m.Select(me => new AsuntoListItemViewModel(me)).AsEnumerable())
                        ));

                    // The copy constructor does not copy the command, so the shared command is
                    // assigned to the grouped copies. Setting it on asuntosList would not reach
                    // the bound items.
                    foreach (ItemGroup<AsuntoListItemViewModel> group in asuntoGroup)
                    {
                        foreach (AsuntoListItemViewModel alerta in group)
                        {
                            alerta.SeleccionarAsuntoPendienteCommand = SeleccionarAsuntoPendienteCommand;
                        }
                    }

                    result = asuntoGroup;
                }
            }
            return result;
        }

        #region Properties
        /// <summary>
        /// A null or empty collection sets NoData to true, and any non-empty one sets it to false.
        /// </summary>
        public ObservableCollection<ItemGroup<AsuntoListItemViewModel>> CorrespondenciaPendiente
        {
            get => correspondenciaPendiente;
            set
            {
                SetProperty(ref correspondenciaPendiente, value);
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
            set
            {
                SetProperty(ref _NoData, value);
            }
        }

        #endregion

        #region Command properties
        /// <summary>
        /// Created lazily and shared by every list item. The item passed in becomes the selection
        /// for the detail screen.
        /// </summary>
        public IMvxAsyncCommand<AsuntoListItemViewModel> SeleccionarAsuntoPendienteCommand
        {
            get
            {
                return _seleccionarAsuntoPendienteCommand ?? (_seleccionarAsuntoPendienteCommand = new MvxAsyncCommand<AsuntoListItemViewModel>(
                    async (AsuntoListItemViewModel seleccion) =>
                    {
                        await ExecuteSeleccionarAsuntoPendienteCommand(seleccion);
                    }));
            }
        }

        private async Task ExecuteSeleccionarAsuntoPendienteCommand(AsuntoListItemViewModel seleccion)
        {
            try
            {

                // Only AsuntoSeleccionado is set on the detail arguments.
                BuzonAsuntosPendientesDetalleViewModelArgs resultado = new BuzonAsuntosPendientesDetalleViewModelArgs() { AsuntoSeleccionado = seleccion };
                await _navigationService.Navigate<BuzonAsuntosPendientesDetalleViewModel, BuzonAsuntosPendientesDetalleViewModelArgs>(resultado);

            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        #endregion

        /// <summary>
        /// Returns null from this override. Screen tracking here is sent by
        /// RegistrarAsuntosPendientesFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// The two states differ only in the last subsection, "vacio" or "listado completo". Both
        /// carry the transaction id from _flat.
        /// </summary>
        private void RegistrarAsuntosPendientesFlat()
        {
            if (NoData)
            {
                TrackState(new DataLayerBuilder()
                    .WithSubsections("buzon", "asuntos pendientes firma", "vacio")
                    .WithProductName("buzon")
                    .WithTransactionID(_flat?.TransactionId)
                    .Build());
            }
            else
            {
                TrackState(new DataLayerBuilder()
                    .WithSubsections("buzon", "asuntos pendientes firma", "listado completo")
                    .WithProductName("buzon")
                    .WithTransactionID(_flat?.TransactionId)
                    .Build());
            }
        }
    }

    /// <summary>
    /// Bindable row for one pending document. Id is what the detail and signing screens send to the
    /// service.
    /// </summary>
    public class AsuntoListItemViewModel : ParcialBaseViewModel
    {
        #region Properties
        //Campos locales
        private string _referencia = string.Empty;
        private string _titulo = string.Empty;
        private string _fecha = string.Empty;
        private string fechaTitle;
        private IMvxAsyncCommand<AsuntoListItemViewModel> seleccionarAsuntoPendienteCommand;
        #endregion

        private string _Concepto;
        private DateTime _FechaDocumento;
        private string _Id;

        public AsuntoListItemViewModel()
        {

        }

        /// <summary>
        /// Copies every data property but not SeleccionarAsuntoPendienteCommand, which the caller
        /// must set afterwards.
        /// </summary>
        public AsuntoListItemViewModel(AsuntoListItemViewModel me)
        {
            Referencia = me.Referencia;
            Fecha = me.Fecha;
            Titulo = me.Titulo;
            // Writes the field directly, so no change notification is raised during construction.
            fechaTitle = me.FechaTitle;
            Concepto = me.Concepto;
            FechaDocumento = me.FechaDocumento;
            Id = me.Id;
        }

        public string Referencia
        {
            get => _referencia;
            set
            {
                SetProperty(ref _referencia, value);
            }
        }

        public string Titulo
        {
            get => _titulo;
            set
            {
                SetProperty(ref _titulo, value);
            }
        }

        public string Fecha
        {
            get => _fecha;
            set
            {
                SetProperty(ref _fecha, value);
            }
        }

        public string FechaTitle
        {
            get => fechaTitle;
            set
            {
                SetProperty(ref fechaTitle, value);
            }
        }

        public IMvxAsyncCommand<AsuntoListItemViewModel> SeleccionarAsuntoPendienteCommand
        {
            get => seleccionarAsuntoPendienteCommand;
            set
            {
                SetProperty(ref seleccionarAsuntoPendienteCommand, value);
            }
        }

        public string Concepto
        {
            get => _Concepto;
            set
            {
                SetProperty(ref _Concepto, value);
            }
        }

        public DateTime FechaDocumento
        {
            get => _FechaDocumento;
            set
            {
                SetProperty(ref _FechaDocumento, value);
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
    }
}
