/*
 * Loads the user's MIFID document history and the list of test types, shows the documents newest
 * first, and lets the user narrow the list by a date preset, a custom date range and a test type
 * before opening one as a PDF. Initialize starts both manager calls together and closes the screen
 * with an alert when no document comes back. The filter properties enforce their own rules in
 * their setters: turning on a preset clears the other presets and both dates, and setting a date
 * clears the presets. Every setter also re-evaluates FiltrarCommand and LimpiarSeleccionCommand.
 * Applying or removing a filter rebuilds the chip list FiltrosAplicados and calls
 * FiltrarContratos, which asks the server again with a derived date range and type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Screen model for the document history; the filter state lives in its properties and is
    /// turned into a server request only when a filter is applied or a chip is removed.
    /// </summary>
    public class ContratosUsuarioMIFIDDocumentosViewModel : BaseViewModel<ContratosUsuarioMIFIDDocumentosViewModelArgs>
    {
        #region Fields
        /// <summary>
        /// Backing field for the header text that Initialize sets.
        /// </summary>
        string _cabecera;
        /// <summary>
        /// Backing field for whether the filter panel is open.
        /// </summary>
        bool _filtrosVisibles;

        #endregion

        #region Constructors

        public ContratosUsuarioMIFIDDocumentosViewModel()
        {

        }
        #endregion

        #region Lifecycle
        /// <summary>
        /// Sets the title and header, fetches history and test types, fills the list and type
        /// dictionary, and closes the screen when the list is null or empty. Errors go to
        /// HandleTalvotixError with true, while every other handler in this class passes false.
        /// IsBusy is cleared in finally even after the screen has been closed.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Cabecera = GetLocalizedText("DocumentosMIFID");
                var mifidManager = Mvx.IoCProvider.Resolve<IMiFIDManager>();

                // Both requests are started before either is awaited, so they run at the same time
                // and the wait is the longer of the two, not their sum.
                var historicoTask = mifidManager.ObtenerHistoricoDocumentosMifid(new ObtenerHistoricoDocumentosMifidRequest());
                var tiposTask = mifidManager.ObtenerTipoTestMifid();
                var contratos = await historicoTask;
                var tipos = await tiposTask;

                // The mapping returns null rather than an empty list when the response has no
                // entries, so the check below tests both.
                ContratosListado = MappingContratoDocumentoMIFIDs(contratos);
                LoadTipos(tipos);

                // The list is also empty but not null when every entry was excluded by the mapping
                // filter, so both cases lead to the same alert and close.
                if (ContratosListado == null || !ContratosListado.Any())
                {
                    // The localized message has a placeholder that is filled with the localized
                    // header name here and with a document title in
                    // ExecuteSeleccionarDocumentoCommand.
                    var mensaje = string.Format(GetLocalizedText("NoDisponeDocumentoMifid"), GetLocalizedText("DocumentosMIFID"));
                    await NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, mensaje, GetLocalizedText("TituloNoDisponeDocumento"), "OK");
                    await _navigationService.Close(this);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds the code-to-description map bound to the type picker. On Android a hint entry
        /// with key 0 goes in first, and key 0 is treated elsewhere as "no type chosen". Each
        /// TipoTestMifid value must appear once, and on Android none may cast to 0, because
        /// Dictionary.Add throws on a repeated key. A null response throws here and is caught by
        /// Initialize.
        /// </summary>
        private void LoadTipos(ObtenerTipoTestMifidResponse response)
        {
            var tipos = new Dictionary<int, string>();
            if (App.IsAndroid())
                tipos.Add(0, GetLocalizedText("TipoTestHint"));

            foreach (var tipo in response.TiposTest)
            {
                tipos.Add((int)tipo.TipoTestMifid, tipo.DescripcionTipoTest);
            }
            Tipos = tipos;
        }


        /// <summary>
        /// Used by FiltrarContratos for every re-query; it resolves the manager on each call and
        /// applies the same mapping and exclusion rules as the first load.
        /// </summary>
        private async Task<IEnumerable<ContratoDocumentoMIFID>> GetContratosMiFID(ObtenerHistoricoDocumentosMifidRequest request)
        {
            var contratosResponse = await Mvx.IoCProvider.Resolve<IMiFIDManager>().ObtenerHistoricoDocumentosMifid(request);
            return MappingContratoDocumentoMIFIDs(contratosResponse);
        }

        /// <summary>
        /// Turns raw history entries into list rows. Entries whose DescripcionTest equals "Contrato
        /// Marco", ignoring case, are left out. The rest are ordered by FechaRealizacion
        /// descending, and entries with no date sort after all dated ones because a null DateTime?
        /// compares lower. A null or empty response gives null, not an empty list.
        /// </summary>
        private IEnumerable<ContratoDocumentoMIFID> MappingContratoDocumentoMIFIDs(ObtenerHistoricoDocumentosMifidResponse response)
        {
            List<ContratoDocumentoMIFID> contratosMiFID = null;
            if (response != null && response.DocumentosHistorico != null && response.DocumentosHistorico.Any())
            {
                contratosMiFID = new List<ContratoDocumentoMIFID>();
                foreach (var element in response.DocumentosHistorico.Where(c=> !c.DescripcionTest.Equals("Contrato Marco", StringComparison.OrdinalIgnoreCase)).OrderByDescending(p => p.FechaRealizacion))
                {
                    // FechaStr uses the current culture's abbreviated month, then removes dots and
                    // upper-cases it, so a month abbreviation like "ene." is shown as "ENE". A
                    // missing IdDocumento becomes 0, which later makes the open command show the
                    // "not available" alert instead of downloading. Missing Estado parts
                    // interpolate as empty, leaving a bare " - " separator.
                    var contrato = new ContratoDocumentoMIFID()
                    {
                        Fecha = element.FechaRealizacion,
                        FechaStr = element.FechaRealizacion?.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper(),
                        Titulo = element.DescripcionTest,
                        IdDocumento = element.IdDocumento.GetValueOrDefault(),
                        Estado = $"{element.DescripcionPerfilAsesoramiento} - {element.DescripcionEstado}"
                    };
                    contratosMiFID.Add(contrato);
                }
            }
            // Null here means no entries, not an error; callers check both null and empty.
            return contratosMiFID;
        }
        #endregion

        /// <summary>
        /// Header text, set once during Initialize; the private setter keeps views from changing
        /// it.
        /// </summary>
        public string Cabecera
        {
            get { return _cabecera; }
            private set
            {
                SetProperty(ref _cabecera, value);
            }
        }

        #region Filtros
        /// <summary>
        /// Open or closed state of the filter panel; the toggle command flips it and applying
        /// filters closes it.
        /// </summary>
        public bool FiltrosVisibles
        {
            get { return _filtrosVisibles; }
            set
            {
                SetProperty(ref _filtrosVisibles, value);
            }
        }

        IMvxAsyncCommand _mostrarOcultarFiltrosCommand;
        /// <summary>
        /// Commands in this class are created lazily on first read and then cached in their backing
        /// field; this one can always execute.
        /// </summary>
        public IMvxAsyncCommand MostrarOcultarFiltrosCommand => _mostrarOcultarFiltrosCommand ?? (_mostrarOcultarFiltrosCommand = new MvxAsyncCommand(async () =>
           await ExecuteMostrarOcultarFiltrosCommand(), () => CanExecuteMostrarOcultarFiltrosCommand()));
        private async Task ExecuteMostrarOcultarFiltrosCommand()
        {
            try
            {
                FiltrosVisibles = !FiltrosVisibles;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        private bool CanExecuteMostrarOcultarFiltrosCommand()
        {
            return true;
        }

        /// <summary>
        /// Chips for the filters that are currently applied. The collection is set to null when the
        /// last chip is removed, so views see null, not an empty collection, when no filter is
        /// active.
        /// </summary>
        ObservableCollection<KeyValueString> _filtrosAplicados;
        IMvxCommand<KeyValueString> _RemoveFilterCommand;

        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get { return _filtrosAplicados; }
            set
            {
                SetProperty(ref _filtrosAplicados, value);
            }
        }
        /// <summary>
        /// This is a synchronous MvxCommand wrapping an async lambda, so the command returns before
        /// the re-query finishes; RemoveFilterExecute catches its own errors because nothing awaits
        /// it.
        /// </summary>
        public IMvxCommand<KeyValueString> RemoveFilterCommand => _RemoveFilterCommand ?? (_RemoveFilterCommand = new MvxCommand<KeyValueString>(async (KeyValueString filtro) =>
           await RemoveFilterExecute(filtro)));

        /// <summary>
        /// Removes one chip, resets the matching filter state, and re-queries with what is left.
        /// The chip is matched by Key, so the instance passed in need not be the one in the
        /// collection. If no chip matches, Remove gets null and does nothing, but the state reset
        /// and re-query still run.
        /// </summary>
        private async Task RemoveFilterExecute(KeyValueString filtro)
        {
            try
            {
                IsBusy = true;

                FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == filtro.Key));
                // An empty collection is replaced by null to keep the "no filters" state
                // single-valued.
                if (!FiltrosAplicados.Any())
                    FiltrosAplicados = null;

                // Chip keys are the same literals ExecuteFiltrarCommand writes, so a key added
                // there needs a branch here or its state is never cleared. Clearing a preset to
                // false does not touch the dates, because the setters only cascade on true.
                if (filtro.Key == "Desde")
                    FechaDesde = null;
                else if (filtro.Key == "Hasta")
                    FechaHasta = null;
                else if (filtro.Key == "MesActual")
                    MesActualSeleccionado = false;
                else if (filtro.Key == "MesAnterior")
                    MesAnteriorSeleccionado = false;
                else if (filtro.Key == "Ultimos90Dias")
                    Ultimos90DiasSeleccionado = false;
                else if (filtro.Key == "AnioActual")
                    AnioActualSeleccionado = false;
                else if (filtro.Key == "Tipo")
                {
                    // On Android the picker goes back to the first enumerated entry, which
                    // LoadTipos inserts as the key-0 hint, instead of null.
                    if (App.IsAndroid())
                        TipoSeleccionado = Tipos.FirstOrDefault();
                    else
                        TipoSeleccionado = null;
                }

                // Removing an item changes the collection in place without going through
                // SetProperty, so the property change is raised by hand for bindings that watch
                // only the property.
                RaisePropertyChanged(nameof(FiltrosAplicados));
                await FiltrarContratos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
            finally { IsBusy = false; }
        }

        IMvxAsyncCommand<KeyValuePair<int, string>> _seleccionarTipoCommand;
        /// <summary>
        /// The picker passes a plain KeyValuePair, which is converted to the nullable form when
        /// handed to ExecuteSeleccionarTipoCommand; it can always execute.
        /// </summary>
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarTipoCommand => _seleccionarTipoCommand ?? (_seleccionarTipoCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (KeyValuePair<int, string> tipo) =>
            await ExecuteSeleccionarTipoCommand(tipo), (tipo) => CanExecuteSeleccionarTipoCommand()));
        private async Task ExecuteSeleccionarTipoCommand(KeyValuePair<int, string>? tipo)
        {
            try
            {
                // Only stores the choice; the list is not re-queried until FiltrarCommand runs.
                TipoSeleccionado = tipo;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        private bool CanExecuteSeleccionarTipoCommand()
        {
            return true;
        }

        /// <summary>
        /// Test type code to description, built by LoadTipos; on Android it also holds the key-0
        /// hint.
        /// </summary>
        IDictionary<int, string> _Tipos;
        public IDictionary<int, string> Tipos
        {
            get { return _Tipos; }
            set
            {
                SetProperty(ref _Tipos, value);
            }
        }
        /// <summary>
        /// Chosen test type. Both null and key 0 count as "no type" for the can-execute checks and
        /// the chip list, but they differ in the request: null becomes SIN_DEFINIR, while key 0 is
        /// cast straight to TipoTestMifid.
        /// </summary>
        KeyValuePair<int, string>? _TipoSeleccionado;
        public KeyValuePair<int, string>? TipoSeleccionado
        {
            get { return _TipoSeleccionado; }
            set
            {
                SetProperty(ref _TipoSeleccionado, value);
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Start of the custom date range; mutually exclusive with the presets.
        /// </summary>
        DateTime? fechaDesde;
        public DateTime? FechaDesde
        {
            get => fechaDesde;
            set
            {
                SetProperty(ref fechaDesde, value);
                // Display copy in day/month/year digits, used as the text of the "Desde" chip.
                FechaDesdeStr = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : null;
                // Only a real date clears the presets; setting null leaves them alone, which keeps
                // preset setters that null the dates from clearing themselves again.
                if (value.HasValue)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }
        string fechaDesdeStr;
        public string FechaDesdeStr
        {
            get => fechaDesdeStr;
            set => SetProperty(ref fechaDesdeStr, value);
        }
        IMvxAsyncCommand _seleccionarFechaDesdeCommand;
        public IMvxAsyncCommand SeleccionarFechaDesdeCommand => _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaDesdeCommand()));

        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                // The picker caps the start at the chosen end date, or at now if there is none, so
                // the start cannot be later than the end.
                var result = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = FechaHasta.HasValue ? FechaHasta : DateTime.Now,
                    SelectedDate = FechaDesde,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });
                // A cancelled dialog returns no value and the previous date is kept.
                if (result.HasValue)
                    FechaDesde = result;
            }
            catch
            {
                // Any failure of the dialog clears the start date instead of reporting the error.
                FechaDesde = null;
            }
        }

        DateTime? fechaHasta;
        public DateTime? FechaHasta
        {
            get => fechaHasta;
            set
            {
                SetProperty(ref fechaHasta, value);
                // Display copy used for the "Hasta" chip, in the same format as the start date.
                FechaHastaStr = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : null;
                if (value.HasValue)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }
        string fechaHastaStr;
        public string FechaHastaStr
        {
            get => fechaHastaStr;
            set => SetProperty(ref fechaHastaStr, value);
        }
        IMvxAsyncCommand _seleccionarFechaHastaCommand;
        public IMvxAsyncCommand SeleccionarFechaHastaCommand => _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaHastaCommand()));

        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                // The end is capped at now and floored at the chosen start date, if any.
                var result = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = DateTime.Now,
                    MinimumDate = FechaDesde,
                    SelectedDate = FechaHasta,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (result.HasValue)
                    FechaHasta = result;
            }
            catch
            {
                // Any failure of the dialog clears the end date.
                FechaHasta = null;
            }
        }

        /// <summary>
        /// The four preset flags below are mutually exclusive, and each excludes the custom dates.
        /// </summary>
        bool _MesActualSeleccionado;

        public bool MesActualSeleccionado
        {
            get { return _MesActualSeleccionado; }
            set
            {
                SetProperty(ref _MesActualSeleccionado, value);
                // Only true cascades. The cascaded false assignments and null dates do not cascade
                // back, so there is no loop. For example, setting this to true sets the three
                // other flags to false and both dates to null, and none of those calls change this
                // flag.
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                // Can-execute is refreshed on every change, true or false, because either command
                // may become enabled or disabled.
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _seleccionarMesActualCommand;
        public IMvxAsyncCommand SeleccionarMesActualCommand => _seleccionarMesActualCommand ?? (_seleccionarMesActualCommand = new MvxAsyncCommand(async () =>
            await ExecuteSeleccionarMesActualCommand()));

        private async Task ExecuteSeleccionarMesActualCommand()
        {
            try
            {
                // Selecting a preset only changes state; the list is reloaded when FiltrarCommand
                // runs.
                MesActualSeleccionado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }
        bool _mesAnteriorSeleccionado;
        public bool MesAnteriorSeleccionado
        {
            get { return _mesAnteriorSeleccionado; }
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                // Same exclusivity rule as MesActualSeleccionado.
                if (value)
                {
                    MesActualSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _seleccionarMesAnteriorCommand;
        public IMvxAsyncCommand SeleccionarMesAnteriorCommand => _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxAsyncCommand(async () =>
            await ExecuteSeleccionarMesAnteriorCommand()));

        private async Task ExecuteSeleccionarMesAnteriorCommand()
        {
            try
            {
                // Stores the preset; no re-query happens here.
                MesAnteriorSeleccionado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        bool _Ultimos90DiasSeleccionado;

        public bool Ultimos90DiasSeleccionado
        {
            get { return _Ultimos90DiasSeleccionado; }
            set
            {
                SetProperty(ref _Ultimos90DiasSeleccionado, value);
                // Same exclusivity rule; the order of the cascaded assignments does not matter
                // because each is false or null.
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    MesActualSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }
        IMvxAsyncCommand _seleccionarUltimos90DiasCommand;
        public IMvxAsyncCommand SeleccionarUltimos90DiasCommand => _seleccionarUltimos90DiasCommand ?? (_seleccionarUltimos90DiasCommand = new MvxAsyncCommand(async () =>
            await ExecuteSeleccionarUltimos90DiasCommand()));

        private async Task ExecuteSeleccionarUltimos90DiasCommand()
        {
            try
            {
                // Stores the preset; no re-query happens here.
                Ultimos90DiasSeleccionado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        bool _AnioActualSeleccionado;
        public bool AnioActualSeleccionado
        {
            get { return _AnioActualSeleccionado; }
            set
            {
                SetProperty(ref _AnioActualSeleccionado, value);
                // Same exclusivity rule as the other presets.
                if (value)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _seleccionarAnioActualCommand;
        public IMvxAsyncCommand SeleccionarAnioActualCommand => _seleccionarAnioActualCommand ?? (_seleccionarAnioActualCommand = new MvxAsyncCommand(async () =>
            await ExecuteSeleccionarAnioActualCommand()));

        private async Task ExecuteSeleccionarAnioActualCommand()
        {
            try
            {
                // Stores the preset; no re-query happens here.
                AnioActualSeleccionado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        IMvxAsyncCommand _filtrarCommand;
        /// <summary>
        /// Enabled only when some filter is set; see CanExecuteFiltrarCommand.
        /// </summary>
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () =>
            await ExecuteFiltrarCommand(), () => CanExecuteFiltrarCommand()));

        /// <summary>
        /// Closes the panel, rebuilds the chips from the current state, and re-queries. The else-if
        /// chain adds at most one preset chip, and date chips only when no preset is on. Since the
        /// setters already keep them exclusive, the chain order matters only if that rule is
        /// broken. A type chip is added unless the type is null or key 0.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                IsBusy = true;
                FiltrosVisibles = false;
                // A new collection is assigned, so chips from an earlier run never carry over.
                FiltrosAplicados = new ObservableCollection<KeyValueString>();
                if (MesActualSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString() { Key = "MesActual", Value = "Mes Actual" });
                }
                else if (MesAnteriorSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString() { Key = "MesAnterior", Value = "Mes Anterior" });
                }
                else if (Ultimos90DiasSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString() { Key = "Ultimos90Dias", Value = "Últimos 90 días" });
                }
                else if (AnioActualSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString() { Key = "AnioActual", Value = "Año actual" });
                }
                else if (FechaDesde != null || FechaHasta != null)
                {
                    if (FechaDesde != null)
                        FiltrosAplicados.Add(new KeyValueString() { Key = "Desde", Value = $"Desde: {FechaDesdeStr}" });

                    if (FechaHasta != null)
                        FiltrosAplicados.Add(new KeyValueString() { Key = "Hasta", Value = $"Hasta: {FechaHastaStr}" });
                }

                if (TipoSeleccionado != null)
                {
                    if (TipoSeleccionado.Value.Key != 0)
                        FiltrosAplicados.Add(new KeyValueString() { Key = "Tipo", Value = TipoSeleccionado.Value.Value });
                }

                // The chips were added after the collection was assigned, so the property is
                // raised again for bindings that read the collection only on property change.
                RaisePropertyChanged(nameof(FiltrosAplicados));
                await FiltrarContratos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// True when any preset, either date, or a type with a non-zero key is set. The Android
        /// hint entry alone does not enable filtering.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            if (MesAnteriorSeleccionado || MesActualSeleccionado || Ultimos90DiasSeleccionado || AnioActualSeleccionado || FechaDesde != null || FechaHasta != null || (TipoSeleccionado != null && TipoSeleccionado.Value.Key != 0))
                return true;

            return false;
        }

        IMvxAsyncCommand _limpiarSeleccionCommand;
        /// <summary>
        /// Clears the selection in the panel only. It does not touch FiltrosAplicados or reload the
        /// list, so the shown documents stay as they are until a filter is applied or a chip
        /// removed.
        /// </summary>
        public IMvxAsyncCommand LimpiarSeleccionCommand => _limpiarSeleccionCommand ?? (_limpiarSeleccionCommand = new MvxAsyncCommand(async () =>
            await ExecuteLimpiarSeleccionCommand(), () => CanExecuteLimpiarSeleccionCommand()));

        private async Task ExecuteLimpiarSeleccionCommand()
        {
            try
            {
                MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                AnioActualSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;
                // Android resets to the key-0 hint entry, other platforms to null, as in
                // RemoveFilterExecute.
                if (App.IsAndroid())
                    TipoSeleccionado = Tipos.FirstOrDefault();
                else
                    TipoSeleccionado = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        /// <summary>
        /// Same condition as CanExecuteFiltrarCommand, so both commands are enabled and disabled
        /// together.
        /// </summary>
        private bool CanExecuteLimpiarSeleccionCommand()
        {
            if (MesAnteriorSeleccionado || MesActualSeleccionado || Ultimos90DiasSeleccionado || AnioActualSeleccionado || FechaDesde != null || FechaHasta != null || (TipoSeleccionado != null && TipoSeleccionado.Value.Key != 0))
                return true;

            return false;
        }

        /// <summary>
        /// Turns the current state into a request and replaces the list. Presets are resolved into
        /// a from/to range at call time through date helper extensions. For the current month, the
        /// last 90 days and the current year the end is the current moment. With no preset, the
        /// custom dates are used as they are, and either may be null.
        /// </summary>
        private async Task FiltrarContratos()
        {
            try
            {
                DateTime? fechaHastaNullable;
                DateTime? fechaDesdeNullable;

                if (MesActualSeleccionado)
                {
                    fechaHastaNullable = DateTime.Now;
                    fechaDesdeNullable = fechaHastaNullable.Value.GetActualMonthBegin();
                }
                else if (MesAnteriorSeleccionado)
                {
                    fechaHastaNullable = DateTime.Now.GetLastMonthEnd();
                    fechaDesdeNullable = DateTime.Now.GetLastMonthBegin();
                }
                else if (Ultimos90DiasSeleccionado)
                {
                    fechaHastaNullable = DateTime.Now;
                    // The start of this range is derived from today's date at midnight, while its
                    // end is the current time.
                    fechaDesdeNullable = DateTime.Today.GetLast90DaysBegin();
                }
                else if (AnioActualSeleccionado)
                {
                    fechaHastaNullable = DateTime.Now;
                    fechaDesdeNullable = DateTime.Today.GetActualYearBegin();
                }
                else
                {
                    fechaHastaNullable = FechaHasta;
                    fechaDesdeNullable = FechaDesde;
                }

                // A null type becomes SIN_DEFINIR. Any other selection, including the Android
                // key-0 hint, is cast from its key.
                var request = new ObtenerHistoricoDocumentosMifidRequest()
                {
                    TipoTest = (TipoSeleccionado.HasValue ? (TipoTestMifid)TipoSeleccionado.Value.Key : TipoTestMifid.SIN_DEFINIR),
                    FechaDesde = fechaDesdeNullable ?? null,
                    FechaHasta = fechaHastaNullable ?? null,
                };

                // On a failed re-query the old list stays and NoDataStr is not updated, because
                // the catch only reports the error.
                ContratosListado = await GetContratosMiFID(request);
                if (ContratosListado == null || !ContratosListado.Any())
                {
                    // Set when the filtered result is empty so the view can show a message instead
                    // of closing the screen as Initialize does.
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
                else
                {
                    NoDataStr = null;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        IMvxAsyncCommand _resetFechasCommand;
        public IMvxAsyncCommand ResetFechasCommand => _resetFechasCommand ?? (_resetFechasCommand = new MvxAsyncCommand(async () =>
            await ExecuteResetFechasCommand()));

        /// <summary>
        /// Clears only the two custom dates; preset flags and the type are left as they are and no
        /// re-query runs.
        /// </summary>
        private async Task ExecuteResetFechasCommand()
        {
            try
            {
                FechaDesde = null;
                FechaHasta = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        #endregion
        /// <summary>
        /// Rows shown in the list, replaced as a whole by Initialize and FiltrarContratos; never
        /// modified in place.
        /// </summary>
        IEnumerable<ContratoDocumentoMIFID> _contratosListado;
        public IEnumerable<ContratoDocumentoMIFID> ContratosListado
        {
            get { return _contratosListado; }
            private set
            {
                SetProperty(ref _contratosListado, value);
            }
        }

        IMvxAsyncCommand<ContratoDocumentoMIFID> _seleccionarDocumentoCommand;
        /// <summary>
        /// Disabled for a null document; otherwise the download or alert is decided in the execute
        /// method.
        /// </summary>
        public IMvxAsyncCommand<ContratoDocumentoMIFID> SeleccionarDocumentoCommand => _seleccionarDocumentoCommand ?? (_seleccionarDocumentoCommand = new MvxAsyncCommand<ContratoDocumentoMIFID>(async (ContratoDocumentoMIFID documento) =>
          await ExecuteSeleccionarDocumentoCommand(documento), (documento) => CanExecuteSeleccionarDocumentoCommand(documento)));
        /// <summary>
        /// Opens the document as a PDF when it has a positive id, otherwise shows the "not
        /// available" alert with its title. The file name gets a prefix with today's date as day,
        /// month and four-digit year. For example, a title "Informe Anual" becomes
        /// "&lt;date&gt;_Informe-Anual.pdf".
        /// </summary>
        private async Task ExecuteSeleccionarDocumentoCommand(ContratoDocumentoMIFID documento)
        {
            try
            {
                IsBusy = true;

                String filename = ConvertirTituloEnFilename(documento.Titulo, "pdf");

                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (documento.IdDocumento > 0)
                {
                    var response = await Mvx.IoCProvider.Resolve<IMiFIDManager>().GetMifidDocumento(documento.IdDocumento.ToString());
                    // A null response passes null content to OpenPdf; what happens then is up to
                    // the document manager.
                    await _documentManager.OpenPdf(response?.Contenido, $"{DateTime.Now.ToString("ddMMyyyy")}_{filename}", documento.Titulo);
                }
                else
                {
                    var mensaje = string.Format(GetLocalizedText("NoDisponeDocumentoMifid"), documento.Titulo);
                    await NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, mensaje, GetLocalizedText("TituloNoDisponeDocumento"), "OK");
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");

            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarDocumentoCommand(ContratoDocumentoMIFID documento)
        {
            return documento != null;
        }

        /// <summary>
        /// Builds a file name from a title by turning spaces and slashes into hyphens and dropping
        /// acute accents on vowels only. Other characters such as ñ or ü are kept. For example,
        /// "Perfil Índice/Año" with "pdf" gives "Perfil-Indice-Año.pdf". A null title throws, and
        /// ExecuteSeleccionarDocumentoCommand catches it.
        /// </summary>
        private String ConvertirTituloEnFilename(String titulo, String extension)
        {
            return titulo.Replace(" ", "-").Replace("/", "-").Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u").Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U") + "." + extension;
        }

    }
}
