/*
 * Backs a filter screen for multi-signature operations. It loads a previous filter and the option
 * lists from its input, lets the user set dates, amounts and several multi-value criteria, and
 * closes with either a new MultiFirmaFiltroItemViewModel or null. Initialize copies the incoming
 * filter into bindable properties, and each list criterion gets a comma-joined summary string.
 * Each list criterion is edited on a child screen opened through _navigationService.Navigate; the
 * list that screen returns replaces or empties the current selection. ExecuteFiltrarCommand checks
 * the amount text through ValidarImporte before it builds the result, and most setters re-query
 * the Filtrar and Borrar commands so bound controls refresh.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The input type supplies the previous filter and the option lists. The result type is what
    /// ExecuteFiltrarCommand hands back when it closes the screen.
    /// </summary>
    public class MultiFirmaFiltroViewModel : BaseWizardViewModel<MultiFirmaFiltroViewModelArgs, MultiFirmaFiltroItemViewModel>
    {
        /// <summary>
        /// Read in Initialize to decide whether the incoming filter's states or its expiry dates
        /// are restored; the other group is left as it is.
        /// </summary>
        private bool _esOperacionFirmada;
        public override bool UsarAspaParaCancelar { get => false; }
        /// <summary>
        /// Option lists passed to the child selection screens. Initialize replaces each one with
        /// the input's list, or with null when that list is null or empty, so a child screen can
        /// receive null instead of an empty list.
        /// </summary>
        private List<String> _productos = new List<string>();
        private List<String> _operaciones = new List<string>();
        private List<string> _usuariosCreadores = new List<string>();
        private List<string> _fechasCaducidad = new List<string>();
        /// <summary>
        /// Amount text starts as an empty string, not null, and stays raw text until ValidarImporte
        /// parses it.
        /// </summary>
        private string _importeDesde = String.Empty;
        private string _importeHasta = String.Empty;

        public MultiFirmaFiltroViewModel()
        {
        }

        /// <summary>
        /// Fills every bound property from InputParameter, so it must run before the screen is
        /// used. IsBusy covers the whole load and is reset in finally, even when a copy step throws
        /// and the error goes to HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                var filtro = InputParameter.Filtro;

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // The count check maps an empty input list to null as well. For example, an input
                // with zero products leaves _productos null.
                _productos = InputParameter.Productos != null && InputParameter.Productos.Count > 0 ? InputParameter.Productos : null;
                _operaciones = InputParameter.Operaciones != null && InputParameter.Operaciones.Count > 0 ? InputParameter.Operaciones : null;
                _usuariosCreadores = InputParameter.UsuariosCreadores != null && InputParameter.UsuariosCreadores.Count > 0 ? InputParameter.UsuariosCreadores : null;
                _fechasCaducidad = InputParameter.FechasCaducidad != null && InputParameter.FechasCaducidad.Count > 0 ? InputParameter.FechasCaducidad : null;

                // With no incoming filter, the dates and lists stay null and the amount text stays
                // empty.
                if (filtro != null)
                {
                    // Assigning through the setters raises property and command notifications,
                    // which creates FiltrarCommand and BorrarFiltrosCommand on first access during
                    // the load.
                    FechaDesde = filtro.FechaDesde;
                    FechaHasta = filtro.FechaHasta;

                    // The selected list is a copy of the incoming filter's list, so Clear()
                    // calls elsewhere on this screen leave filtro.Producto intact.
                    // The same holds for the other selected lists below.
                    ProductosSeleccionados = filtro.Producto?.ToList();
                    if (ProductosSeleccionados != null && ProductosSeleccionados.Count > 0)
                    {
                        // The summary is written only for a non-empty list. For example, ["A",
                        // "B"] is shown as "A, B", while a null or empty list leaves the summary
                        // unset.
                        ProductosSeleccionadosStr = String.Join(", ", ProductosSeleccionados);
                    }

                    OperacionesSeleccionadas = filtro.Operacion?.ToList();
                    if (OperacionesSeleccionadas != null && OperacionesSeleccionadas.Count > 0)
                    {
                        OperacionesSeleccionadasStr = String.Join(", ", OperacionesSeleccionadas);
                    }

                    // Amounts are copied as raw text; they are parsed and checked only when
                    // Filtrar runs.
                    ImporteDesde = filtro.ImporteDesde;
                    ImporteHasta = filtro.ImporteHasta;

                    UsuariosCreadoresSeleccionados = filtro.UsuarioCreador?.ToList();
                    if (UsuariosCreadoresSeleccionados != null && UsuariosCreadoresSeleccionados.Count > 0)
                    {
                        UsuariosCreadoresSeleccionadosStr = String.Join(", ", UsuariosCreadoresSeleccionados);
                    }

                    // Signed operations restore the state criterion, and other operations restore
                    // the expiry-date criterion instead, so only one of the two is loaded per
                    // screen.
                    if (EsOperacionFirmada)
                    {
                        if (filtro.EstadoOperacion != null)
                        {
                            // States are kept as enum names so that ExecuteFiltrarCommand can turn
                            // them back into EstadoFirmaCore values with Enum.Parse.
                            EstadosSeleccionados = filtro.EstadoOperacion.Select(_estado => _estado.ToString()).ToList();

                            if (EstadosSeleccionados != null && EstadosSeleccionados.Count > 0)
                            {
                                EstadosSeleccionadosStr = String.Join(", ", EstadosSeleccionados);
                            }
                        }
                        else
                        {
                            // A filter without states resets both the list and its summary
                            // explicitly.
                            EstadosSeleccionados = null;
                            EstadosSeleccionadosStr = String.Empty;
                        }
                    }
                    else
                    {
                        FechasCaducidadSeleccionadas = filtro.FechaCaducidad?.ToList();
                        if (FechasCaducidadSeleccionadas != null && FechasCaducidadSeleccionadas.Count > 0)
                        {
                            FechasCaducidadSeleccionadasStr = String.Join(", ", FechasCaducidadSeleccionadas);
                        }
                    }
                }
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

        public bool EsOperacionFirmada
        {
            get
            {
                return _esOperacionFirmada;
            }
            set
            {
                SetProperty(ref _esOperacionFirmada, value);
            }
        }

        #region Fecha desde

        private DateTime? _FechaDesde;
        /// <summary>
        /// Besides storing the value, the setter raises FechaDesdeStr, because that string is
        /// computed from this field and has no notification of its own. It then re-queries both
        /// commands.
        /// </summary>
        public DateTime? FechaDesde
        {
            get { return _FechaDesde; }
            set
            {
                SetProperty(ref _FechaDesde, value);
                RaisePropertyChanged(nameof(FechaDesdeStr));
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        public string FechaDesdeStr
        {
            get
            {
                // Custom format with a two-digit day, a two-digit month and a four-digit year; the
                // slash becomes the current culture's date separator. A null date gives null text.
                return FechaDesde?.ToString("dd/MM/yyyy");
            }
        }

        private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
        public IMvxAsyncCommand SeleccionarFechaDesdeCommand
        {
            get
            {
                // Created on first access and reused afterwards, so bindings and
                // RaiseCanExecuteChanged calls act on the same instance.
                _seleccionarFechaDesdeCommand = _seleccionarFechaDesdeCommand ?? new MvxAsyncCommand(ExecuteSeleccionarFechaDesdeCommand);
                return _seleccionarFechaDesdeCommand;
            }
        }

        /// <summary>
        /// A confirmed date replaces FechaDesde. A cancelled picker returns null and leaves the
        /// previous value, so only BorrarFiltros clears the date. The picker's only bound is the
        /// current time when it opens; the two dates are not compared with each other here or in
        /// ExecuteFiltrarCommand.
        /// </summary>
        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                DateTime? _fecha = await _dialogService.DatePickerAsync(
                    new DatePickerDialogConfig()
                    {
                        CancelText = GetLocalizedSharedText("Cancelar"),
                        OkText = GetLocalizedSharedText("Aceptar"),
                        IsCancellable = true,
                        MaximumDate = DateTime.Now
                    });
                if (_fecha != null)
                {
                    FechaDesde = _fecha;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion

        #region Fecha hasta

        private DateTime? _FechaHasta;
        public DateTime? FechaHasta
        {
            get { return _FechaHasta; }
            set
            {
                SetProperty(ref _FechaHasta, value);
                RaisePropertyChanged(nameof(FechaHastaStr));
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        public string FechaHastaStr
        {
            get
            {
                return FechaHasta?.ToString("dd/MM/yyyy");
            }
        }

        private IMvxAsyncCommand _seleccionarFechaHastaCommand;
        public IMvxAsyncCommand SeleccionarFechaHastaCommand
        {
            get
            {
                _seleccionarFechaHastaCommand = _seleccionarFechaHastaCommand ?? new MvxAsyncCommand(ExecuteSeleccionarFechaHastaCommand);
                return _seleccionarFechaHastaCommand;
            }
        }

        /// <summary>
        /// Same flow as the lower date: a confirmed pick replaces FechaHasta, cancelling keeps it,
        /// and no date after now can be chosen.
        /// </summary>
        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                DateTime? _fecha = await _dialogService.DatePickerAsync(
                    new DatePickerDialogConfig()
                    {
                        CancelText = GetLocalizedSharedText("Cancelar"),
                        OkText = GetLocalizedSharedText("Aceptar"),
                        IsCancellable = true,
                        MaximumDate = DateTime.Now
                    });
                if (_fecha != null)
                {
                    FechaHasta = _fecha;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion

        #region Productos

        private List<string> _productosSeleccionados;
        /// <summary>
        /// Chosen product names. Null means nothing was selected yet and an empty list means a
        /// selection was cleared; ExecuteFiltrarCommand treats both as no product filter.
        /// </summary>
        public List<string> ProductosSeleccionados
        {
            get { return _productosSeleccionados; }
            set
            {
                SetProperty(ref _productosSeleccionados, value);
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private string _productosSeleccionadosStr;
        /// <summary>
        /// Comma-joined text shown for the selection; the code that changes the list sets it
        /// alongside.
        /// </summary>
        public string ProductosSeleccionadosStr
        {
            get { return _productosSeleccionadosStr; }
            set
            {
                SetProperty(ref _productosSeleccionadosStr, value);
            }
        }

        private IMvxAsyncCommand _seleccionarProductosCommand;
        public IMvxAsyncCommand SeleccionarProductosCommand
        {
            get
            {
                _seleccionarProductosCommand = _seleccionarProductosCommand ?? new MvxAsyncCommand(ExecuteSeleccionarProductosCommand, CanExecuteSeleccionarProductosCommandCommand);
                return _seleccionarProductosCommand;
            }
        }

        /// <summary>
        /// Opens the product picker with the options and the current selection, then waits for the
        /// list it returns when it closes. A non-empty result replaces both the selection and the
        /// summary. A null or empty result clears the existing list in place, and if no list exists
        /// yet nothing changes.
        /// </summary>
        private async Task ExecuteSeleccionarProductosCommand()
        {
            try
            {
                // The current selection list itself is passed in the arguments, not a copy of it.
                var _seleccionados = await _navigationService.Navigate<MultiFirmaFiltroProductoViewModel, MultiFirmaFiltroProductoViewModelArgs, List<string>>(
                   new MultiFirmaFiltroProductoViewModelArgs()
                   {
                       Productos = _productos,
                       ProductosSeleccionados = _productosSeleccionados
                   });

                if (_seleccionados != null && _seleccionados.Count > 0)
                {
                    ProductosSeleccionados = _seleccionados;
                    ProductosSeleccionadosStr = String.Join(", ", _seleccionados);
                }
                else
                {
                    if (ProductosSeleccionados != null)
                    {
                        // Clearing in place keeps the same list instance bound; the setter does
                        // not run here.
                        ProductosSeleccionados.Clear();
                        ProductosSeleccionadosStr = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always true, so the product picker is never disabled.
        /// </summary>
        private bool CanExecuteSeleccionarProductosCommandCommand()
        {
            return true;
        }

        #endregion

        #region Operaciones

        /// <summary>
        /// Chosen operation names, with the same null or empty convention as products.
        /// </summary>
        private List<string> _operacionesSeleccionadas;
        public List<string> OperacionesSeleccionadas
        {
            get { return _operacionesSeleccionadas; }
            set
            {
                SetProperty(ref _operacionesSeleccionadas, value);
            }
        }

        private string _OperacionesSeleccionadasStr;
        public string OperacionesSeleccionadasStr
        {
            get { return _OperacionesSeleccionadasStr; }
            set
            {
                SetProperty(ref _OperacionesSeleccionadasStr, value);
            }
        }

        private IMvxAsyncCommand _seleccionarOperacionesCommand;
        public IMvxAsyncCommand SeleccionarOperacionesCommand
        {
            get
            {
                _seleccionarOperacionesCommand = _seleccionarOperacionesCommand ?? new MvxAsyncCommand(ExecuteSeleccionarOperacionesCommand, CanExecuteSeleccionarOperacionesCommandCommand);
                return _seleccionarOperacionesCommand;
            }
        }

        /// <summary>
        /// Same picker flow as products, using the operation options from the input and the current
        /// operation selection.
        /// </summary>
        private async Task ExecuteSeleccionarOperacionesCommand()
        {
            try
            {
                var _seleccionados = await _navigationService.Navigate<MultiFirmaFiltroOperacionViewModel, MultiFirmaFiltroOperacionViewModelArgs, List<string>>(
                    new MultiFirmaFiltroOperacionViewModelArgs()
                    {
                        Operaciones = _operaciones,
                        OperacionesSeleccionadas = OperacionesSeleccionadas
                    });

                if (_seleccionados != null && _seleccionados.Count > 0)
                {
                    OperacionesSeleccionadas = _seleccionados;
                    OperacionesSeleccionadasStr = String.Join(", ", _seleccionados);
                }
                else
                {
                    if (OperacionesSeleccionadas != null)
                    {
                        OperacionesSeleccionadas.Clear();
                        OperacionesSeleccionadasStr = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarOperacionesCommandCommand()
        {
            return true;
        }

        #endregion

        #region Importe desde

        /// <summary>
        /// Raw amount text as typed. Every change clears the error text, so a message from
        /// ValidarImporte stays visible only until the field is edited.
        /// </summary>
        public string ImporteDesde
        {
            get { return _importeDesde; }
            set
            {
                SetProperty(ref _importeDesde, value);
                ImporteDesdeError = string.Empty;
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Message for the lower amount; ValidarImporte sets it, and any change to ImporteDesde
        /// clears it.
        /// </summary>
        private string _ImporteDesdeError;
        public string ImporteDesdeError
        {
            get => _ImporteDesdeError;
            set
            {
                SetProperty(ref _ImporteDesdeError, value);
            }
        }
        /// <summary>
        /// Parsed euro value of ImporteDesde. Only ValidarImporte sets it, and it is null after a
        /// failed check; ExecuteFiltrarCommand reads it straight after a successful check.
        /// </summary>
        private AmountViewModel _ImporteDesdeAmount;
        public AmountViewModel ImporteDesdeAmount
        {
            get => _ImporteDesdeAmount;
            set
            {
                SetProperty(ref _ImporteDesdeAmount, value);
            }
        }

        #endregion

        #region Importe hasta

        public string ImporteHasta
        {
            get { return _importeHasta; }
            set
            {
                SetProperty(ref _importeHasta, value);
                ImporteHastaError = string.Empty;
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private string _ImporteHastaError;
        /// <summary>
        /// Besides ValidarImporte, ExecuteFiltrarCommand also sets this message when the lower
        /// amount exceeds the upper one.
        /// </summary>
        public string ImporteHastaError
        {
            get => _ImporteHastaError;
            set
            {
                SetProperty(ref _ImporteHastaError, value);
            }
        }

        private AmountViewModel _ImporteHastaAmount;
        public AmountViewModel ImporteHastaAmount
        {
            get => _ImporteHastaAmount;
            set
            {
                SetProperty(ref _ImporteHastaAmount, value);
            }
        }

        #endregion

        /// <summary>
        /// Checks one amount text and writes the outcome to the pair of properties chosen by
        /// EsImporteDesde: an error message and a null amount on failure, or an empty error and a
        /// new AmountViewModel on success. Returns true only for a positive value that passes both
        /// the pattern and the parse. Null or empty text returns false without touching any
        /// property.
        /// </summary>
        private bool ValidarImporte(string importe, bool EsImporteDesde)
        {
            if (String.IsNullOrEmpty(importe))
            {
                return false;
            }

            // Every dot becomes a comma, so either character works as the decimal mark: "12.5" and
            // "12,5" both become "12,5". Text that had both, such as "1.234,5", turns into
            // "1,234,5" and fails the pattern below.
            string ConvertedAmount = importe.Replace(".", ",");

            // The es-ES culture uses a comma as its decimal separator and a dot as its group
            // separator; both are escaped and spliced into the pattern.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("es-ES");
            var decimaSeparator = culture.NumberFormat.NumberDecimalSeparator;
            var grupSeparator = culture.NumberFormat.NumberGroupSeparator;


            // Accepts up to three digits followed by dot-grouped triples, or plain digits, then an
            // optional comma part with at most two digits, optionally inside parentheses. For
            // example, "1250,75" matches, while "1,234" fails because three decimals exceed the
            // limit.
            Regex regex = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + grupSeparator + @"\d{3})*|\d*))?(\" + decimaSeparator + @"\d{1,2})?)|((\d{1,3}((\" + grupSeparator + @"\d{3})*|\d*))(\" + decimaSeparator + @"\d{0,2})?))\)?$");
            Match match = regex.Match(ConvertedAmount);

            Double Amount;
            // The parse allows only digits and a decimal comma, with no sign, whitespace, group
            // separator or parentheses, so text that the pattern accepts with parentheses still
            // fails here. The single & evaluates both checks, and both must succeed.
            bool EsTalvotixImporteValido = Double.TryParse(ConvertedAmount, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out Amount);

            if (match.Success & EsTalvotixImporteValido)
            {
                // Zero is rejected like malformed text: "0" or "0,00" parses to 0, gets the same
                // message and falls through to return false.
                if (Amount <= 0)
                {
                    if (EsImporteDesde)
                    {
                        ImporteDesdeError = "Importe no válido";
                        ImporteDesdeAmount = null;
                    }
                    else
                    {
                        ImporteHastaError = "Importe no válido";
                        ImporteHastaAmount = null;
                    }
                }
                else
                {
                    if (EsImporteDesde)
                    {
                        ImporteDesdeError = string.Empty;
                        // Example: "12,5" gives an Amount of 12.5, stored as an AmountViewModel of
                        // 12.5 with the euro sign.
                        ImporteDesdeAmount = new AmountViewModel(Convert.ToDouble(Amount), "€");
                    }
                    else
                    {
                        ImporteHastaError = string.Empty;
                        ImporteHastaAmount = new AmountViewModel(Convert.ToDouble(Amount), "€");
                    }
                    return true;
                }
            }
            else
            {
                if (EsImporteDesde)
                {
                    ImporteDesdeError = "Importe no válido";
                    ImporteDesdeAmount = null;
                }
                else
                {
                    ImporteHastaError = "Importe no válido";
                    ImporteHastaAmount = null;
                }
            }

            return false;
        }

        #region Usuarios creadores

        /// <summary>
        /// Chosen creator users, with the same null or empty convention as the other list criteria.
        /// </summary>
        private List<string> _UsuariosCreadoresSeleccionados;
        public List<string> UsuariosCreadoresSeleccionados
        {
            get { return _UsuariosCreadoresSeleccionados; }
            set
            {
                SetProperty(ref _UsuariosCreadoresSeleccionados, value);
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private string _UsuariosCreadoresSeleccionadosStr;
        public string UsuariosCreadoresSeleccionadosStr
        {
            get { return _UsuariosCreadoresSeleccionadosStr; }
            set
            {
                SetProperty(ref _UsuariosCreadoresSeleccionadosStr, value);
            }
        }

        private IMvxAsyncCommand _seleccionarUsuariosCreadoresCommand;
        public IMvxAsyncCommand SeleccionarUsuariosCreadoresCommand
        {
            get
            {
                _seleccionarUsuariosCreadoresCommand = _seleccionarUsuariosCreadoresCommand ?? new MvxAsyncCommand(ExecuteSeleccionarUsuariosCreadoresCommand, CanExecuteSeleccionarUsuariosCreadoresCommandCommand);
                return _seleccionarUsuariosCreadoresCommand;
            }
        }

        /// <summary>
        /// Same picker flow as products, using the creator-user options from the input.
        /// </summary>
        private async Task ExecuteSeleccionarUsuariosCreadoresCommand()
        {
            try
            {
                var _seleccionados = await _navigationService.Navigate<MultiFirmaFiltroUsuarioCreadorViewModel, MultiFirmaFiltroUsuarioCreadorViewModelArgs, List<string>>(
                    new MultiFirmaFiltroUsuarioCreadorViewModelArgs()
                    {
                        Usuarios = _usuariosCreadores,
                        UsuariosSeleccionados = UsuariosCreadoresSeleccionados
                    });

                if (_seleccionados != null && _seleccionados.Count > 0)
                {
                    UsuariosCreadoresSeleccionados = _seleccionados;
                    UsuariosCreadoresSeleccionadosStr = String.Join(", ", _seleccionados);
                }
                else
                {
                    if (UsuariosCreadoresSeleccionados != null)
                    {
                        UsuariosCreadoresSeleccionados.Clear();
                        UsuariosCreadoresSeleccionadosStr = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarUsuariosCreadoresCommandCommand()
        {
            return true;
        }

        #endregion

        #region Fechas de caducidad

        /// <summary>
        /// Chosen expiry dates as text. They are restored from the incoming filter only for
        /// unsigned operations, but sent in the result whenever the list is non-empty.
        /// </summary>
        private List<string> _FechasCaducidadSeleccionadas;
        public List<string> FechasCaducidadSeleccionadas
        {
            get { return _FechasCaducidadSeleccionadas; }
            set
            {
                SetProperty(ref _FechasCaducidadSeleccionadas, value);
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private string _FechasCaducidadSeleccionadasStr;
        public string FechasCaducidadSeleccionadasStr
        {
            get { return _FechasCaducidadSeleccionadasStr; }
            set
            {
                SetProperty(ref _FechasCaducidadSeleccionadasStr, value);
            }
        }

        private IMvxAsyncCommand _seleccionarFechasCaducidadCommand;
        public IMvxAsyncCommand SeleccionarFechasCaducidadCommand
        {
            get
            {
                _seleccionarFechasCaducidadCommand = _seleccionarFechasCaducidadCommand ?? new MvxAsyncCommand(ExecuteSeleccionarFechasCaducidadCommand, CanExecuteSeleccionarFechasCaducidadCommandCommand);
                return _seleccionarFechasCaducidadCommand;
            }
        }

        /// <summary>
        /// Same picker flow as products, using the expiry-date options from the input.
        /// </summary>
        private async Task ExecuteSeleccionarFechasCaducidadCommand()
        {
            try
            {
                var _seleccionados = await _navigationService.Navigate<MultiFirmaFiltroFechaCaducidadViewModel, MultiFirmaFiltroFechaCaducidadViewModelArgs, List<string>>(
                    new MultiFirmaFiltroFechaCaducidadViewModelArgs()
                    {
                        FechasCaducidad = _fechasCaducidad,
                        FechasSeleccionadas = FechasCaducidadSeleccionadas
                    });

                if (_seleccionados != null && _seleccionados.Count > 0)
                {
                    FechasCaducidadSeleccionadas = _seleccionados;
                    FechasCaducidadSeleccionadasStr = String.Join(", ", _seleccionados);
                }
                else
                {
                    if (FechasCaducidadSeleccionadas != null)
                    {
                        FechasCaducidadSeleccionadas.Clear();
                        FechasCaducidadSeleccionadasStr = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarFechasCaducidadCommandCommand()
        {
            return true;
        }

        #endregion

        #region Estados

        /// <summary>
        /// Chosen state names as EstadoFirmaCore names. They are restored only for signed
        /// operations and are converted back to enum values when filtering.
        /// </summary>
        private List<string> _EstadosSeleccionados;
        public List<string> EstadosSeleccionados
        {
            get { return _EstadosSeleccionados; }
            set
            {
                SetProperty(ref _EstadosSeleccionados, value);
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private string _EstadosSeleccionadosStr;
        public string EstadosSeleccionadosStr
        {
            get { return _EstadosSeleccionadosStr; }
            set
            {
                SetProperty(ref _EstadosSeleccionadosStr, value);
            }
        }

        private IMvxAsyncCommand _seleccionarEstadosCommand;
        public IMvxAsyncCommand SeleccionarEstadosCommand
        {
            get
            {
                _seleccionarEstadosCommand = _seleccionarEstadosCommand ?? new MvxAsyncCommand(ExecuteSeleccionarEstadosCommand, CanExecuteSeleccionarEstadosCommandCommand);
                return _seleccionarEstadosCommand;
            }
        }

        /// <summary>
        /// Unlike the other pickers, the options do not come from the input: they are all names of
        /// EstadoFirmaCore, produced here on each run.
        /// </summary>
        private async Task ExecuteSeleccionarEstadosCommand()
        {
            try
            {
                List<string> _estados = Enum.GetNames(typeof(EstadoFirmaCore)).ToList();

                var _seleccionados = await _navigationService.Navigate<MultiFirmaFiltroEstadoViewModel, MultiFirmaFiltroEstadoViewModelArgs, List<string>>(
                    new MultiFirmaFiltroEstadoViewModelArgs()
                    {
                        Estados = _estados,
                        EstadosSeleccionados = EstadosSeleccionados
                    });

                if (_seleccionados != null && _seleccionados.Count > 0)
                {
                    EstadosSeleccionados = _seleccionados;
                    EstadosSeleccionadosStr = String.Join(", ", _seleccionados);
                }
                else
                {
                    if (EstadosSeleccionados != null)
                    {
                        EstadosSeleccionados.Clear();
                        EstadosSeleccionadosStr = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarEstadosCommandCommand()
        {
            return true;
        }

        #endregion

        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand
        {
            get
            {
                _filtrarCommand = _filtrarCommand ?? new MvxAsyncCommand(ExecuteFiltrarCommand, CanExecuteFiltrarCommand);
                return _filtrarCommand;
            }
        }

        /// <summary>
        /// Builds the result filter from the current selections and closes the screen with it. An
        /// amount that fails validation shows its error text and keeps the screen open, with no
        /// filter returned.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                // IsBusy is reset in finally, so each early return below on a validation failure
                // also ends the busy state.
                IsBusy = true;

                // Starts empty, and each criterion is copied in only when it is set, so unset
                // criteria keep the result type's defaults.
                MultiFirmaFiltroItemViewModel _filtro = new MultiFirmaFiltroItemViewModel();

                if (FechaDesde.HasValue)
                {
                    _filtro.FechaDesde = FechaDesde;
                }

                if (FechaHasta.HasValue)
                {
                    _filtro.FechaHasta = FechaHasta;
                }

                if (ProductosSeleccionados != null && ProductosSeleccionados.Count > 0)
                {
                    // The result refers to the same list instances as this screen's properties,
                    // not to copies.
                    _filtro.Producto = ProductosSeleccionados;
                }

                if (OperacionesSeleccionadas != null && OperacionesSeleccionadas.Count > 0)
                {
                    _filtro.Operacion = OperacionesSeleccionadas;
                }

                // When both amounts are filled, both are validated and then compared; when only
                // one is filled, only that one is validated. The && stops after a failed lower
                // amount, so the upper amount is then not checked and gets no message.
                if (!String.IsNullOrWhiteSpace(ImporteDesde) && !String.IsNullOrWhiteSpace(ImporteHasta))
                {
                    if (ValidarImporte(ImporteDesde, true) && ValidarImporte(ImporteHasta, false))
                    {
                        // The lower bound may not exceed the upper one. For example, 100 and 50
                        // put a message on the upper field with 100 formatted to two decimals, and
                        // the screen stays open; equal values pass.
                        if (!String.IsNullOrEmpty(ImporteDesde) && ImporteDesdeAmount.AmountValue > ImporteHastaAmount.AmountValue)
                        {
                            ImporteHastaError = $"Debe ser mayor o igual a {ImporteDesdeAmount.AmountValue.ToString("N2")} €";
                            return;
                        }

                        // Rewrites the field with the normalized F2 text of the parsed value. For
                        // example, "12.5" is shown again with two decimals. Going through the
                        // setter also clears this field's error.
                        ImporteDesde = ImporteDesdeAmount.AmountValue.ToString("F2");
                        _filtro.ImporteDesde = ImporteDesde;
                        _filtro.ImporteDesdeAmount = ImporteDesdeAmount;

                        // As with the lower amount, writing through the setter normalizes the text
                        // and clears ImporteHastaError.
                        ImporteHasta = ImporteHastaAmount.AmountValue.ToString("F2");
                        _filtro.ImporteHasta = ImporteHasta;
                        _filtro.ImporteHastaAmount = ImporteHastaAmount;
                    }
                    else
                    {
                        // ValidarImporte has already set the error text, so returning is enough to
                        // keep the screen open without a result.
                        return;
                    }
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(ImporteDesde))
                    {
                        if (ValidarImporte(ImporteDesde, true))
                        {
                            ImporteDesde = ImporteDesdeAmount.AmountValue.ToString("F2");
                            _filtro.ImporteDesde = ImporteDesde;
                            _filtro.ImporteDesdeAmount = ImporteDesdeAmount;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (!String.IsNullOrWhiteSpace(ImporteHasta))
                    {
                        if (ValidarImporte(ImporteHasta, false))
                        {
                            ImporteHasta = ImporteHastaAmount.AmountValue.ToString("F2");
                            _filtro.ImporteHasta = ImporteHasta;
                            _filtro.ImporteHastaAmount = ImporteHastaAmount;
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                if (UsuariosCreadoresSeleccionados != null && UsuariosCreadoresSeleccionados.Count > 0)
                {
                    _filtro.UsuarioCreador = UsuariosCreadoresSeleccionados;
                }

                if (FechasCaducidadSeleccionadas != null && FechasCaducidadSeleccionadas.Count > 0)
                {
                    _filtro.FechaCaducidad = FechasCaducidadSeleccionadas;
                }

                if (EstadosSeleccionados != null && EstadosSeleccionados.Count > 0)
                {
                    // States go back from names to enum values. Names produced by Enum.GetNames or
                    // by ToString on the enum parse back exactly; any other text throws, the error
                    // goes to HandleTalvotixError and the screen stays open.
                    _filtro.EstadoOperacion = EstadosSeleccionados.Select(t => (EstadoFirmaCore)Enum.Parse(typeof(EstadoFirmaCore), t)).ToList();
                }

                // Closing with the filter completes the Navigate call that opened this screen and
                // hands _filtro to its caller.
                await _navigationService.Close(this, _filtro);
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

        /// <summary>
        /// Always true; the checks happen inside ExecuteFiltrarCommand instead.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _borrarFiltrosCommand;
        public IMvxAsyncCommand BorrarFiltrosCommand
        {
            get
            {
                _borrarFiltrosCommand = _borrarFiltrosCommand ?? new MvxAsyncCommand(ExecuteBorrarFiltrosCommand, CanExecuteBorrarFiltrosCommand);
                return _borrarFiltrosCommand;
            }
        }

        /// <summary>
        /// Resets every criterion but leaves the screen open, so the user still has to apply
        /// Filtrar or go back. The amounts are set to null, which CanExecuteBorrarFiltrosCommand
        /// treats as absent.
        /// </summary>
        private async Task ExecuteBorrarFiltrosCommand()
        {
            try
            {
                FechaDesde = null;
                FechaHasta = null;
                // Lists are emptied in place. They are copies, so the incoming filter keeps its
                // own lists.
                ProductosSeleccionados?.Clear();
                ProductosSeleccionadosStr = String.Empty;
                OperacionesSeleccionadas?.Clear();
                OperacionesSeleccionadasStr = String.Empty;
                ImporteDesde = null;
                ImporteHasta = null;
                UsuariosCreadoresSeleccionados?.Clear();
                UsuariosCreadoresSeleccionadosStr = String.Empty;
                FechasCaducidadSeleccionadas?.Clear();
                FechasCaducidadSeleccionadasStr = String.Empty;
                EstadosSeleccionados?.Clear();
                EstadosSeleccionadosStr = String.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// True while any criterion is set. A list counts only when it is non-empty, and an amount
        /// counts whenever it is not null, so an empty-string amount still enables the command.
        /// </summary>
        private bool CanExecuteBorrarFiltrosCommand()
        {
            bool _result = (FechaDesde.HasValue || FechaHasta.HasValue) || (ProductosSeleccionados != null && ProductosSeleccionados.Count > 0) ||
                (OperacionesSeleccionadas != null && OperacionesSeleccionadas.Count > 0) || ImporteDesde != null || ImporteHasta != null ||
                (UsuariosCreadoresSeleccionados != null && UsuariosCreadoresSeleccionados.Count > 0) || (FechasCaducidadSeleccionadas != null && FechasCaducidadSeleccionadas.Count > 0) ||
                (EstadosSeleccionados != null && EstadosSeleccionados.Count > 0);
            return _result;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(ExecuteCerrarCommand);
                return _cerrarCommand;
            }
        }

        /// <summary>
        /// Closes with a null result, so the caller receives no filter and none of the edits made
        /// here are returned.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Close(this, null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// The back action goes through CerrarCommand, so leaving by back also returns null.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CerrarCommand.ExecuteAsync();
        }

    }
}
