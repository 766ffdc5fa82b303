/*
 * Shows the operations the user still has to sign and lets them pick some or all before moving to
 * the detail screen. Initialize keeps only operations pending this user, numbers them, attaches
 * this view model's selection and more-info commands to each item, and formats expiry labels.
 * Selection state lives in two places that the commands keep in step: each item's Seleccionado
 * flag and the OperacionesPendientesSeleccionadas list. The counter text, the collapsed-section
 * subtitle and the select-all flag are rebuilt from that list. ContinuarCommand becomes available
 * once something is selected and forwards at most ten selected operations along with the flow data
 * in _flat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using Newtonsoft.Json;


using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Plugin.JsonLocalization;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaMultipleViewModel : BaseWizardViewModel<MultiFirmaMultipleViewModelArgs>
    {
        /// <summary>
        /// Flow tracking data created in Initialize with ProcessOrigin "dashboard". The step 1
        /// tracking reads it, and it is passed unchanged to the detail screen.
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// Total count kept as text. It is used as the second argument of the
        /// "OperacionesSeleccionadas" counter string.
        /// </summary>
        private string _numOperacionesTotales;
        private bool _SeleccionarTodosSeleccionado;
        private IMvxAsyncCommand _seleccionarTodosCommand;
        private List<FirmasPendientesItemViewModel>? _operacionesPendientesFirma;
        private bool _operacionesPendientesExpanded;
        /// <summary>
        /// Null until the first selection. Select-all creates it with the add-in-place path; a
        /// single selection assigns a new list through the setter.
        /// </summary>
        private List<FirmasPendientesItemViewModel>? _operacionesPendientesSeleccionadas;
        private string _operacionesPendientesSeleccionadasStr;
        private IMvxAsyncCommand<FirmasPendientesItemViewModel> _seleccionarOperacionPendienteCommand;
        private string _subtituloExpandable;
        private IMvxAsyncCommand<FirmasPendientesItemViewModel> _masInfoCommand;
        private IMvxAsyncCommand _continuarCommand;

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaMultipleViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                _flat = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard"
                };

                // Setting this first clears the subtitle and re-checks ContinuarCommand, which
                // stays disabled because nothing is selected yet.
                OperacionesPendientesExpanded = true;
                OperacionesPendientesSeleccionadasStr = GetLocalizedText("SinOperacionesSeleccionadas");

                // Only items with EsUsuarioPendienteFirma remain; a null input yields an empty
                // list. The loop below changes these item objects in place.
                var operaciones = FiltrarOperacionsPendientes(InputParameter.OperacionesPendientesFirma);
                int i = 0;

                foreach (FirmasPendientesItemViewModel oper in operaciones)
                {
                    i++;
                    // Numbering starts at 1 and follows the filtered order; for example, the third
                    // kept item gets "3" as the format argument.
                    oper.NumOperacionStr = string.Format(GetLocalizedText("Operación"), i.ToString());

                    // Every item starts unselected, whatever flag it arrived with.
                    oper.Seleccionado = false;
                    oper.SeleccionarOperacionPendienteCommand = SeleccionarOperacionPendienteCommand;
                    oper.MasInfoStr = GetLocalizedText("MasInfo");
                    oper.MasInfoCommand = MasInfoCommand;

                    if (oper.FechaCaducidad.HasValue)
                    {
                        DateTime today = DateTime.Today;

                        if (oper.FechaCaducidad.HasValue)
                        {
                            var fecha = oper.FechaCaducidad.Value;
                            // Utc and Unspecified values are converted with ToLocalTime and stored
                            // back on the item, so both the shown HH:mm and the day count use
                            // local time.
                            if (fecha.Kind != DateTimeKind.Local)
                            {
                                oper.FechaCaducidad = fecha.ToLocalTime();
                            }
                        }

                        // Compares dates only, ignoring the time of day. An expiry tomorrow at
                        // 00:05, viewed today at 23:50, gives 1.
                        TimeSpan difference = oper.FechaCaducidad.Value.Date - today.Date;

                        // Past dates show no text and are not red. Today shows the local HH:mm in
                        // red, and tomorrow shows the fixed "Vence1" text in red. Later days show
                        // the count in normal colour; for example, 5 days ahead formats "Vence"
                        // with 5.
                        switch (difference.Days)
                        {
                            case < 0:
                                oper.FechaCaducidadStr = string.Empty;
                                oper.EsFechaCaducidadRoja = false;
                                break;
                            case 0:
                                oper.FechaCaducidadStr = string.Format(GetLocalizedText("VenceHoy"), oper.FechaCaducidad.Value.ToString("HH:mm"));
                                oper.EsFechaCaducidadRoja = true;
                                break;
                            case 1:
                                oper.FechaCaducidadStr = GetLocalizedText("Vence1");
                                oper.EsFechaCaducidadRoja = true;
                                break;
                            default:
                                oper.FechaCaducidadStr = string.Format(GetLocalizedText("Vence"), difference.Days);
                                oper.EsFechaCaducidadRoja = false;
                                break;
                        }
                    }
                    else
                    {
                        // With no expiry date only the text is cleared; EsFechaCaducidadRoja keeps
                        // whatever value the item arrived with.
                        oper.FechaCaducidadStr = string.Empty;
                    }
                }

                OperacionesPendientesFirma = operaciones;
                // The total is counted after filtering, so operations not pending this user are
                // excluded from it.
                NumOperacionesTotales = OperacionesPendientesFirma.Count.ToString();

                RegistrarIncioFirmaMultipleFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private List<FirmasPendientesItemViewModel> FiltrarOperacionsPendientes(List<FirmasPendientesItemViewModel>? operacionesPendientesFirma)
        {
            if (operacionesPendientesFirma == null)
                return new List<FirmasPendientesItemViewModel>();

            return operacionesPendientesFirma.Where((op) => op.EsUsuarioPendienteFirma).ToList();
        }
        public string NumOperacionesTotales
        {
            get => _numOperacionesTotales;
            set
            {
                SetProperty(ref _numOperacionesTotales, value);
            }
        }

        public bool SeleccionarTodosSeleccionado
        {
            get => _SeleccionarTodosSeleccionado;
            set
            {
                SetProperty(ref _SeleccionarTodosSeleccionado, value);
            }
        }

        public IMvxAsyncCommand SeleccionarTodosCommand
        {
            get => _seleccionarTodosCommand ??
                        (_seleccionarTodosCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTodosCommand(), () => CanExecuteSeleccionarTodosCommand()));
        }

        /// <summary>
        /// Acts as a toggle driven by SeleccionarTodosSeleccionado, not by the items. When the flag
        /// is off, every unselected item is marked and appended; when it is on, every selected item
        /// is unmarked and removed. Appending only unselected items means an item already in the
        /// list is not added again while flags and list agree.
        /// </summary>
        private async Task ExecuteSeleccionarTodosCommand()
        {
            if (OperacionesPendientesSeleccionadas == null)
                OperacionesPendientesSeleccionadas = new List<FirmasPendientesItemViewModel>();

            if (!SeleccionarTodosSeleccionado)
            {
                foreach (var oper in OperacionesPendientesFirma.Where((op) => !op.Seleccionado))
                {
                    oper.Seleccionado = true;
                    OperacionesPendientesSeleccionadas.Add(oper);
                }

                SeleccionarTodosSeleccionado = true;
            }
            else
            {
                foreach (var oper in OperacionesPendientesFirma.Where((op) => op.Seleccionado))
                {
                    oper.Seleccionado = false;
                    OperacionesPendientesSeleccionadas.Remove(oper);
                }

                SeleccionarTodosSeleccionado = false;
            }           

            if (OperacionesPendientesSeleccionadas.Count > 0)
            {
                OperacionesPendientesSeleccionadasStr = string.Format(GetLocalizedText("OperacionesSeleccionadas"), OperacionesPendientesSeleccionadas.Count.ToString(), NumOperacionesTotales);
                // Uses the singular text for exactly one selection and the plural otherwise. For
                // example, 3 of 5 gives "OperacionesSeleccionadas" with "3" and "5" and
                // "OperacionesFirmar" with 3.
                SubtituloExpandable = OperacionesPendientesSeleccionadas.Count == 1 ? string.Format(GetLocalizedText("OperacionFirmar"), OperacionesPendientesSeleccionadas.Count) : string.Format(GetLocalizedText("OperacionesFirmar"), OperacionesPendientesSeleccionadas.Count);
            }
            else
            {
                OperacionesPendientesSeleccionadasStr = GetLocalizedText("SinOperacionesSeleccionadas");
                SubtituloExpandable = string.Empty;
            }
            // The list was changed in place, so its setter's recalculation did not run. The
            // continue button therefore has to be re-checked here.
            ContinuarCommand.RaiseCanExecuteChanged();
        }

        private Boolean CanExecuteSeleccionarTodosCommand()
        {
            return true;
        }
        public List<FirmasPendientesItemViewModel>? OperacionesPendientesFirma
        {
            get => _operacionesPendientesFirma;
            set
            {
                SetProperty(ref _operacionesPendientesFirma, value);
            }
        }
        /// <summary>
        /// Expanding clears the subtitle shown for the collapsed section; collapsing keeps its last
        /// value. Either way ContinuarCommand is re-checked.
        /// </summary>
        public bool OperacionesPendientesExpanded
        {
            get => _operacionesPendientesExpanded;
            set
            {
                SetProperty(ref _operacionesPendientesExpanded, value);

                if (value == true)
                {
                    SubtituloExpandable = string.Empty;
                }

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public List<FirmasPendientesItemViewModel>? OperacionesPendientesSeleccionadas
        {
            get => _operacionesPendientesSeleccionadas;
            set
            {
                // Only assigning a new list runs this recalculation of the counter text. Adding to
                // or removing from the existing list does not, so the commands rebuild the text
                // themselves.
                SetProperty(ref _operacionesPendientesSeleccionadas, value);

                if (value != null && value.Count > 0)
                {
                    OperacionesPendientesSeleccionadasStr = string.Format(GetLocalizedText("OperacionesSeleccionadas"), OperacionesPendientesSeleccionadas.Count.ToString(), NumOperacionesTotales);
                }
                else
                {
                    OperacionesPendientesSeleccionadasStr = GetLocalizedText("SinOperacionesSeleccionadas");
                }

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string OperacionesPendientesSeleccionadasStr
        {
            get => _operacionesPendientesSeleccionadasStr;
            set
            {
                SetProperty(ref _operacionesPendientesSeleccionadasStr, value);
            }
        }

        public IMvxAsyncCommand<FirmasPendientesItemViewModel> SeleccionarOperacionPendienteCommand
        {
            get => _seleccionarOperacionPendienteCommand ??
                        (_seleccionarOperacionPendienteCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(async (FirmasPendientesItemViewModel operacion) => await ExecuteSeleccionarOperacionPendienteCommand(operacion), (FirmasPendientesItemViewModel operacion) => CanExecuteSeleccionarOperacionPendienteCommand(operacion)));
        }

        /// <summary>
        /// Finds the item by IdOperacion rather than by reference and flips its flag. It then adds
        /// or removes the passed-in item in the selection list. The first selection assigns a fresh
        /// one-item list through the setter.
        /// </summary>
        private async Task ExecuteSeleccionarOperacionPendienteCommand(FirmasPendientesItemViewModel operacion)
        {
            try
            {
                foreach (FirmasPendientesItemViewModel op in OperacionesPendientesFirma)
                {
                    if (op.IdOperacion == operacion.IdOperacion)
                    {
                        op.Seleccionado = !op.Seleccionado;

                        if (op.Seleccionado)
                        {
                            if (OperacionesPendientesSeleccionadas != null)
                            {
                                OperacionesPendientesSeleccionadas.Add(operacion);
                            }
                            else
                            {
                                OperacionesPendientesSeleccionadas = new List<FirmasPendientesItemViewModel> { operacion };
                            }
                        }
                        else
                        {
                            if (OperacionesPendientesSeleccionadas != null)
                            {
                                // Remove is called once for each item with that id. After the
                                // first call, List.Remove finds nothing and returns false.
                                foreach (var oper in OperacionesPendientesFirma.Where((op) => op.IdOperacion == operacion.IdOperacion))
                                {
                                    OperacionesPendientesSeleccionadas.Remove(operacion);
                                }
                            }
                        }
                    }
                }

                // Select-all turns on only when every listed item is selected, so picking the last
                // remaining item one by one switches it on, and dropping any item switches it off.
                if (OperacionesPendientesSeleccionadas.Count > 0)
                {
                    OperacionesPendientesSeleccionadasStr = string.Format(GetLocalizedText("OperacionesSeleccionadas"), OperacionesPendientesSeleccionadas.Count.ToString(), NumOperacionesTotales);

                    if (OperacionesPendientesFirma.All(f => f.Seleccionado))
                    {
                        SeleccionarTodosSeleccionado = true;
                    }
                    else
                    {
                        SeleccionarTodosSeleccionado = false;
                    }

                    SubtituloExpandable = OperacionesPendientesSeleccionadas.Count == 1 ? string.Format(GetLocalizedText("OperacionFirmar"), OperacionesPendientesSeleccionadas.Count) : string.Format(GetLocalizedText("OperacionesFirmar"), OperacionesPendientesSeleccionadas.Count);
                }
                else
                {
                    // An empty selection resets the counter text, turns select-all off and clears
                    // the subtitle.
                    OperacionesPendientesSeleccionadasStr = GetLocalizedText("SinOperacionesSeleccionadas");
                    SeleccionarTodosSeleccionado = false;
                    SubtituloExpandable = string.Empty;
                }

                ContinuarCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private Boolean CanExecuteSeleccionarOperacionPendienteCommand(FirmasPendientesItemViewModel operacion)
        {
            return true;
        }

        public string SubtituloExpandable
        {
            get => _subtituloExpandable;
            set
            {
                SetProperty(ref _subtituloExpandable, value);
            }
        }        
        public IMvxAsyncCommand<FirmasPendientesItemViewModel> MasInfoCommand
        {
            get => _masInfoCommand ??
                        (_masInfoCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteMasInfoCommand(_firmaPendiente), (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteMasInfoCommand(_firmaPendiente)));
        }
        /// <summary>
        /// Hands the tapped item to the manager's more-info navigation, with false as the second
        /// argument.
        /// </summary>
        private async Task ExecuteMasInfoCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            await Mvx.IoCProvider.Resolve<IMultifirmaManager>().NavigateToMasInfo(_firmaPendiente, false);
        }
        private Boolean CanExecuteMasInfoCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            // Disabled when the command parameter is null.
            return _firmaPendiente != null;
        }
        public IMvxAsyncCommand ContinuarCommand
        {
            get => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
        }
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // More than ten selections are cut to the first ten in selection order; for
                // example, 12 selected sends items 1 to 10. With ten or fewer, the same list
                // instance goes into the detail arguments.
                if (OperacionesPendientesSeleccionadas.Count < 11)
                {
                    await _navigationService.Navigate<MultiFirmaMultipleDetalleViewModel, MultiFirmaMultipleDetalleViewModelArgs>(new MultiFirmaMultipleDetalleViewModelArgs() { OperacionPendienteFirmaSeleccionadas = OperacionesPendientesSeleccionadas, Flat = _flat });
                }
                else
                {
                    await _navigationService.Navigate<MultiFirmaMultipleDetalleViewModel, MultiFirmaMultipleDetalleViewModelArgs>(new MultiFirmaMultipleDetalleViewModelArgs() { OperacionPendienteFirmaSeleccionadas = OperacionesPendientesSeleccionadas.Take(10).ToList(), Flat = _flat });
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private Boolean CanExecuteContinuarCommand()
        {
            // Requires at least one selection. Each selection change calls RaiseCanExecuteChanged
            // so the bound button refreshes.
            return OperacionesPendientesSeleccionadas != null && OperacionesPendientesSeleccionadas.Count > 0;
        }
        
        #region INTERNAL NAVIGATION
        public override async Task OnBackNavigation()
        {
            // Back closes this view model without any other cleanup.
            await _navigationService.Close(this);
        }
        #endregion

        #region DATA LAYER
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null. Tracking for this screen is sent by RegistrarIncioFirmaMultipleFlat
            // instead.
            return null;
        }
        /// <summary>
        /// Tracks step 1 as started with event 1, using the transaction id and origin held in
        /// _flat.
        /// </summary>
        private void RegistrarIncioFirmaMultipleFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "multifirma", "1 selección operaciones", "", "")
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(_flat.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma multifirma")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(1, _flat?.TransactionId)
                .Build());
        }
        #endregion
    }
}
