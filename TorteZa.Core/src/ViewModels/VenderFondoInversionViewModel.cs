/*
 * Runs a fund-sale wizard in three collapsible steps: choose a fund account, choose a sellable
 * fund and an amount (partial or total), then simulate the sale and open the detail screen.
 * Initialize loads and filters the accounts, preselects an account and fund when possible, and
 * loads that account's funds. The selected account, selected fund, Importe and the partial/total
 * flags are shared state; each of their setters re-evaluates VenderFondoCommand. _fondos keeps the
 * full fund list, which the search text filters into Fondos. Choosing an account or a fund sends
 * an analytics state for steps 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
namespace TorteZa.Core.ViewModels;

public class VenderFondoInversionViewModel: BaseReturnableWizardViewModel<VenderFondoInversionViewModelArgs>
{
    #region Variables

        /// <summary>
        /// Analytics context taken from the input or defaulted in Initialize. Both selection
        /// setters read _flat.TransactionId, so _flat must be set before any account or fund is
        /// assigned.
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// Latest positions response for the selected account. Each account load overwrites it.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.GetPosicionesCuentaFondoResponse result;
        /// <summary>
        /// Unfiltered sellable funds of the current account, used as the source for search
        /// filtering. It is null when the account has no sellable funds.
        /// </summary>
        private List<FondoItemViewModel> _fondos;

        #endregion

    /// <summary>
    /// Fondo de Inversion Cuenta
    /// </summary>
    private List<CuentaFondoItemViewModel> cuentas;

    public List<CuentaFondoItemViewModel> Cuentas
    {
        get => cuentas;
        set
        {
            SetProperty(ref cuentas, value);
        }
    }

    private CuentaFondoItemViewModel cuentaSeleccionada;

    /// <summary>
    /// The setter records analytics step 1 and refreshes both commands that depend on an account.
    /// It does this on every assignment, including re-assigning the same value.
    /// </summary>
    public CuentaFondoItemViewModel CuentaSeleccionada
    {
        get => cuentaSeleccionada;
        set
        {
            SetProperty(ref cuentaSeleccionada, value);
            RegistrarFlatCuentaSeleccionada();
            SiguienteCuentaCommand.RaiseCanExecuteChanged();
            VenderFondoCommand.RaiseCanExecuteChanged();
        }
    }

    private IMvxAsyncCommand<CuentaFondoItemViewModel> _seleccionarCuentaCommand;
    /// <summary>
    /// CanExecute ignores the parameter and only requires a non-empty account list.
    /// </summary>
    public IMvxAsyncCommand<CuentaFondoItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaFondoItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand()));
    /// <summary>
    /// Selecting the account that is already selected does nothing. Otherwise the code clears
    /// IsSelected on every account and marks the chosen one. It resets the fund and amount state,
    /// loads the new account's funds and defaults to the partial tab. The finally block clears
    /// IsBusy on every path.
    /// </summary>
    private async Task ExecuteSeleccionarCuentaCommand(CuentaFondoItemViewModel cuenta)
    {
        try
        {
            if (CuentaSeleccionada != cuenta)
            {
                foreach (var cuentaFondoItemViewModel in Cuentas)
                {
                    cuentaFondoItemViewModel.IsSelected = false;
                }

                cuenta.IsSelected = true;

                CuentaSeleccionada = cuenta;
                IsBusy = true;

                // Reset runs before loading so no fund or amount from the previous account
                // survives the switch.
                Reset();
                
                await LoadFondosCuentaSeleccionada();

                ParcialSeleccionado = true;
                
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }
    
    /// <summary>
    /// Assigning null to FondoSeleccionado fires the step-2 analytics with a null product code.
    /// Assigning "" to BusquedaFondo re-runs the filter. Because IndexOf("") returns 0, every fund
    /// in the still-old _fondos is restored until the new load replaces it.
    /// </summary>
    private void Reset()
    {
        FondoSeleccionado = null;
        Importe = ImporteStr = string.Empty;
        FondoEnabled = ImporteEnabled = false;
        ImporteInfo = string.Empty;
        ImporteTotal = null;
        BusquedaFondo = string.Empty;
    }

    private bool CanExecuteSeleccionarCuentaCommand()
    {
        return Cuentas != null && Cuentas.Any();
    }

    private IMvxAsyncCommand _siguienteCuentaCommand;
    /// <summary>
    /// Opens the fund step. The FondoExpanded setter collapses the other two sections. This command
    /// can run only once an account is chosen.
    /// </summary>
    public IMvxAsyncCommand SiguienteCuentaCommand => _siguienteCuentaCommand ?? (_siguienteCuentaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCommand(), () => CanExecuteSiguienteCuentaCommand()));
    private async Task ExecuteSiguienteCuentaCommand()
    {
        try
        {
            FondoEnabled = true;
            FondoExpanded = true;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSiguienteCuentaCommand()
    {
        return CuentaSeleccionada != null;
    }

    /// <summary>
    /// Requests the global position for the "Inversion_FONDOS" product type. It keeps accounts with
    /// ClaseCuenta "CI" that are operable, not hidden, and whose number starts with "41" or "44".
    /// If nothing qualifies, Cuentas keeps its previous value (null on first load), and Initialize
    /// treats that as having no accounts.
    /// </summary>
    private async Task LoadData()
    {
        var posicionGlobalUrgencias =
            await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>()
                .ObtenerProductosPorTipo(new string[] { "Inversion_FONDOS" });
        if (posicionGlobalUrgencias != null &&
            posicionGlobalUrgencias.Inversion != null &&
            posicionGlobalUrgencias.Inversion.Fondos != null &&
            posicionGlobalUrgencias.Inversion.Fondos.Any())
        {
            var todosProductos = posicionGlobalUrgencias.Inversion.Fondos
                .Where(c => c.ClaseCuenta == "CI" &&
                            c.EsOperable &&
                            !c.Oculto &&
                            (c.Numero.StartsWith("41") || c.Numero.StartsWith("44"))
                ).ToList();

            if (todosProductos != null && todosProductos.Any())
            {
                Cuentas = MappingCuentaFondosItemViewModel(todosProductos);
            }
        }
    }

    /// <summary>
    /// Builds one item per DTO, in the same order as the input.
    /// </summary>
    private List<CuentaFondoItemViewModel> MappingCuentaFondosItemViewModel(
        List<PosicionGlobalCuentaFondosPerfiladaDto> todosProductos)
    {
        var cuentaFondoItemViewModels = new List<CuentaFondoItemViewModel>();
        foreach (var fondosPerfiladaDto in todosProductos)
        {
            CuentaFondoItemViewModel cuentaFondoItem = new CuentaFondoItemViewModel(fondosPerfiladaDto);
            cuentaFondoItemViewModels.Add(cuentaFondoItem);
        }

        return cuentaFondoItemViewModels;
    }

    /// <summary>
    /// Requires CuentaSeleccionada to be non-null, because its Numero is sent to the service. Only
    /// funds with PermiteVenta are shown. A null response, a null fund list, or no sellable funds
    /// sets both lists to null and shows the localized no-data text.
    /// </summary>
    private async Task LoadFondosCuentaSeleccionada()
    {
        var fondosManager =
            Mvx.IoCProvider.Resolve<IFondosManager>();

        NodataFondos = false;
        result = await fondosManager.ObtenerPosicionesCuentaFondo(CuentaSeleccionada.Numero);
        var fondoFamiliasDtos = result?.Fondos?.Where(f => f.PermiteVenta).ToList();
        if (fondoFamiliasDtos != null && fondoFamiliasDtos.Any())
        {
            Fondos = MappingFondos(fondoFamiliasDtos);
            // Copying into a new list keeps the search source intact while Fondos is replaced by
            // filtered lists.
            _fondos = new List<FondoItemViewModel>(Fondos);
            if (Fondos == null || !Fondos.Any())
            {
                NodataFondos = true;
                NoDataStr = GetLocalizedText("NoDataStr");
                return;
            }

            return;
        }

        Fondos = null;
        _fondos = null;
        NodataFondos = true;
        NoDataStr = GetLocalizedText("NoDataStr");
    }

    private bool cuentaEnabled;

    public bool CuentaEnabled
    {
        get => cuentaEnabled;
        set => SetProperty(ref cuentaEnabled, value);
    }

    private bool cuentaExpanded;

    /// <summary>
    /// The three Expanded setters behave as an accordion: expanding one section collapses the other
    /// two. Setting false touches nothing else, so the nested assignments do not recurse.
    /// </summary>
    public bool CuentaExpanded
    {
        get => cuentaExpanded;
        set{
            SetProperty(ref cuentaExpanded, value);
            if (value) FondoExpanded = ImporteExpanded = false;
        }
    }

    #region  Venta de Fondo

    private List<FondoItemViewModel> fondos;

    public List<FondoItemViewModel> Fondos
    {
        get => fondos;
        set
        {
            SetProperty(ref fondos, value);
        }
    }

    private IMvxAsyncCommand<FondoItemViewModel> _seleccionarFondoCommand;
    public IMvxAsyncCommand<FondoItemViewModel> SeleccionarFondoCommand => _seleccionarFondoCommand ?? (_seleccionarFondoCommand = new MvxAsyncCommand<FondoItemViewModel>(async (fondo) => await ExecuteSeleccionarFondoCommand(fondo), (fondo) => CanExecuteSeleccionarFondoCommand()));
    /// <summary>
    /// The selection is cleared only on the currently filtered Fondos. That is enough because the
    /// filter always keeps the selected fund. Changing fund clears the typed amount, disables the
    /// amount step, and runs the partial tab so ImporteInfo shows the new fund's balance.
    /// </summary>
    private async Task ExecuteSeleccionarFondoCommand(FondoItemViewModel fondo)
    {
        try
        {
            foreach (var fondoItemViewModel in Fondos)
            {
                fondoItemViewModel.Seleccionado = false;
            }
            fondo.Seleccionado = true;

            FondoSeleccionado = fondo;

            Importe = ImporteStr = string.Empty;
            ImporteEnabled = false;
        
            await SeleccionarTabParcialCommand.ExecuteAsync();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarFondoCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _siguienteFondosCommand;
    /// <summary>
    /// Opens the amount step. It can run only once a fund is chosen.
    /// </summary>
    public IMvxAsyncCommand SiguienteFondosCommand => _siguienteFondosCommand ?? (_siguienteFondosCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteFondosCommand(), () => CanExecuteSiguienteFondosCommand()));
    private async Task ExecuteSiguienteFondosCommand()
    {
        try
        {
            ImporteEnabled = true;
            ImporteExpanded = true;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSiguienteFondosCommand()
    {
        return FondoSeleccionado != null;
    }

    private FondoItemViewModel fondoSeleccionado;

    /// <summary>
    /// Like the account setter, this records analytics (step 2) and refreshes the dependent
    /// commands on every assignment.
    /// </summary>
    public FondoItemViewModel FondoSeleccionado
    {
        get => fondoSeleccionado;
        set
        {
            SetProperty(ref fondoSeleccionado, value);
            RegistrarFlatFondoSeleccionado();
            SiguienteFondosCommand.RaiseCanExecuteChanged();
            VenderFondoCommand.RaiseCanExecuteChanged();
        }
    }

    private bool fondoEnabled;

    public bool FondoEnabled
    {
        get => fondoEnabled;
        set => SetProperty(ref fondoEnabled, value);
    }

    private bool fondoExpanded;

    public bool FondoExpanded
    {
        get => fondoExpanded;
        set { 
            SetProperty(ref fondoExpanded, value); 
            if (value) CuentaExpanded = ImporteExpanded  = false;
        }
    }

    private bool nodataFondos;

    public bool NodataFondos
    {
        get => nodataFondos;
        set => SetProperty(ref nodataFondos, value);
    }

    private string busquedaFondo;

    public string BusquedaFondo
    {
        get => busquedaFondo;
        set
        {
            SetProperty(ref busquedaFondo, value);
            UpdateListadoFondos(value);
        }
    }

    /// <summary>
    /// Compares the fund name with the search text after QuitarAcentuacion, lowercasing and
    /// trimming both. For example, "  Bolsa " matches "Renta Bolsa Europa". The selected fund is
    /// always kept. With no _fondos, Fondos is left unchanged. The error handler is not awaited
    /// because a property setter cannot await.
    /// </summary>
    private void UpdateListadoFondos(string texto)
    {
        try
        {
            if (_fondos != null && _fondos.Any())
            {
                Fondos = _fondos.Where(f => f.Nombre.QuitarAcentuacion().ToLower().Trim().IndexOf(texto.QuitarAcentuacion().ToLower().Trim()) >= 0 || f.Seleccionado).ToList();
            }
        }
        catch (Exception ex)
        {
            _ = HandleTalvotixError(ex, false);
        }
    }

    private IMvxAsyncCommand _seleccionarTabParcialCommand;
    public IMvxAsyncCommand SeleccionarTabParcialCommand => _seleccionarTabParcialCommand ?? (_seleccionarTabParcialCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabParcialCommand(), () => CanExecuteSeleccionarTabParcialCommand()));
    /// <summary>
    /// Requires FondoSeleccionado; when it is null, the exception goes to the error handler.
    /// ImporteInfo is the localized "Saldo" template filled with the fund's balance. ImporteTotal
    /// is cleared so only a typed amount applies.
    /// </summary>
    private async Task ExecuteSeleccionarTabParcialCommand()
    {
        try
        {
            TotalSeleccionado = false;
            ParcialSeleccionado = true;
            
            ImporteInfo = string.Format(GetLocalizedText("Saldo"), FondoSeleccionado.SaldoPatrimonial);
            
            ImporteTotal = null;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarTabParcialCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _seleccionarTabTotalCommand;
    public IMvxAsyncCommand SeleccionarTabTotalCommand => _seleccionarTabTotalCommand ?? (_seleccionarTabTotalCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabTotalCommand(), () => CanExecuteSeleccionarTabTotalCommand()));
    /// <summary>
    /// Fills ImporteTotal with the whole balance and clears Importe. TotalSeleccionado is set
    /// first, so the Importe setter's CanExecute refresh already sees the total tab and enables
    /// selling with an empty amount.
    /// </summary>
    private async Task ExecuteSeleccionarTabTotalCommand()
    {
        try
        {
            ParcialSeleccionado = false;
            TotalSeleccionado = true;

            ImporteInfo = string.Format(GetLocalizedText("ImporteStr"), FondoSeleccionado.SaldoPatrimonial);

            ImporteTotal = FondoSeleccionado.SaldoPatrimonial;
            Importe = string.Empty;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarTabTotalCommand()
    {
        return true;
    }

    private bool parcialSeleccionado;

    public bool ParcialSeleccionado
    {
        get => parcialSeleccionado;
        set => SetProperty(ref parcialSeleccionado, value);
    }

    private bool totalSeleccionado;

    /// <summary>
    /// Unlike ParcialSeleccionado, this setter refreshes VenderFondoCommand, because an empty
    /// amount is valid only on the total tab.
    /// </summary>
    public bool TotalSeleccionado
    {
        get => totalSeleccionado;
        set
        {
            SetProperty(ref totalSeleccionado, value);
            VenderFondoCommand.RaiseCanExecuteChanged();
        }
    }

    private string importe;

    /// <summary>
    /// Raw amount typed by the user. ImporteStr is its display form with a euro suffix, so "150"
    /// becomes "150 €", and an empty amount gives an empty string.
    /// </summary>
    public string Importe
    {
        get => importe;
        set
        {
            SetProperty(ref importe, value);
            if (!string.IsNullOrEmpty(value))
            {
                ImporteStr = value + " €";
            }
            else
            {
                ImporteStr = string.Empty;
            }
            VenderFondoCommand.RaiseCanExecuteChanged();
        }
    }

    private string importeStr;

    public string ImporteStr
    {
        get => importeStr;
        set => SetProperty(ref importeStr, value);
    }

    private string importeInfo;

    public string ImporteInfo
    {
        get => importeInfo;
        set => SetProperty(ref importeInfo, value);
    }

    /// <summary>
    /// Set to the fund balance on the total tab and to null on the partial tab or on reset.
    /// </summary>
    private AmountViewModel importeTotal;

    public AmountViewModel ImporteTotal
    {
        get => importeTotal;
        set => SetProperty(ref importeTotal, value);
    }

    private string saldoPatrimonial;

    public string SaldoPatrimonial
    {
        get => saldoPatrimonial;
        set => SetProperty(ref saldoPatrimonial, value);
    }

    private bool importeEnabled;

    public bool ImporteEnabled
    {
        get => importeEnabled;
        set => SetProperty(ref importeEnabled, value);
    }

    private bool importeExpanded;

    public bool ImporteExpanded
    {
        get => importeExpanded;
        set{
            SetProperty(ref importeExpanded, value); 
            if (value) CuentaExpanded = FondoExpanded  = false;
        }
    }

    private IMvxAsyncCommand _venderFondoCommand;
    public IMvxAsyncCommand VenderFondoCommand => _venderFondoCommand ?? (_venderFondoCommand = new MvxAsyncCommand(async () => await ExecuteVenderFondoCommand(), () => CanExecuteVenderFondoCommand()));
    /// <summary>
    /// Builds the simulation request before raising IsBusy. The amount is the typed Importe on the
    /// partial tab or the whole balance otherwise, and the reimbursement type follows the same
    /// choice. On success, the operation id, commission, units, order date and documents from the
    /// response go to the detail screen. On failure, the first error message is shown in an alert.
    /// </summary>
    private async Task ExecuteVenderFondoCommand()
    {
        try
        {
            IFondosManager fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

            var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.SimularVentaFondoRequest
            {
                IdCuentaFondo = cuentaSeleccionada.Numero,
                IdFondo = FondoSeleccionado.ClaveValor,
                Importe = ParcialSeleccionado
                    ? Importe.ToDecimal()
                    : Convert.ToDecimal(FondoSeleccionado.SaldoPatrimonial.AmountValue),
                NombreCreador = App.Usuario.NombreCompleto,
                NombreFondo = FondoSeleccionado.Nombre,
                TipoReembolso = ParcialSeleccionado
                    ? Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.TipoReembolso.Parcial
                    : Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.TipoReembolso.Total,
            };

            IsBusy = true;
            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.SimularVentaFondoResponse response =
                await fondosManager.SimularVentaFondo(request);

            if (!response.Error)
            {
                var detallePerfilado = new VenderFondoInversionDetalleViewModelArgs()
                {
                    TransactionID = _flat.TransactionId,
                    IdOperacion = response.IdOperacion,
                    VentaFondo = new FondoInversionOperacionItemViewModel
                    {
                        NombreCuenta = CuentaSeleccionada.Alias,
                        NumeroCuenta = CuentaSeleccionada.Numero,
                        NombreFondo = FondoSeleccionado.Nombre,
                        ISIN = FondoSeleccionado.CodigoISIN,
                        Importe = new AmountViewModel(ParcialSeleccionado
                            ? Importe.ToDouble()
                            : FondoSeleccionado.SaldoPatrimonial.AmountValue, "€"),
                        Comision = new AmountViewModel(Convert.ToDouble(response.ComisionSimulacion), "€"),
                        Participaciones = response.ParticipacionesSimulacion,
                        Orden = response.FechaOperacionGestora,
                        ClaveValor = FondoSeleccionado.ClaveValor,
                        Documentos = response.DocumentosExtraFondo,
                    }
                };

                await _navigationService.Navigate<VenderFondoInversionDetalleViewModel,
                    VenderFondoInversionDetalleViewModelArgs>(detallePerfilado);
            }
            else
            {
                await _navigationService.ShowAlertDialogAsync(response.InfoError.Mensajes.ElementAt(0), "", GetLocalizedSharedText("Ok"));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Requires both an account and a fund. A typed amount must be numeric, strictly below the
    /// balance, and at least ImporteMinimoReembolso, which is 0 when absent. With a balance of 1000
    /// and a minimum of 50: "50" and "999.99" pass, while "1000" and "20" fail. An empty amount
    /// passes only on the total tab. A missing balance makes the strict comparison false.
    /// </summary>
    private bool CanExecuteVenderFondoCommand()
    {
        decimal ImporteMinimo = FondoSeleccionado?.DatosGenerales?.ImporteMinimoReembolso ?? default(decimal);
        if (CuentaSeleccionada != null && FondoSeleccionado != null)
        {
            if ((!string.IsNullOrEmpty(Importe) && Importe.IsValidDouble() && Importe.ToDouble() < FondoSeleccionado?.SaldoPatrimonial?.AmountValue && Importe.ToDecimal() >= ImporteMinimo))
            {
                return true;
            }
            else
            {
                if (string.IsNullOrEmpty(Importe))
                {
                    return TotalSeleccionado;
                }
                return false;
            }
        }

        return false;
    }

    #endregion  Venta de Fondo
    
    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;
    
    /// <summary>
    /// _flat is set before any selection because the selection setters track analytics with it.
    /// With no accounts, the user is alerted and sent back to the root. A passed account number
    /// selects that account and opens the fund step. A single account is selected automatically and
    /// the account step is locked. This path does not call Reset or set the partial tab the way a
    /// manual selection does.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "todas las operativas" };

            await LoadData();

            if (Cuentas == null || !Cuentas.Any())
            {
                await _navigationService.ShowAlertDialogAsync("No dispone de cuentas", "", GetLocalizedSharedText("Ok"));
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                return;
            }

            CuentaEnabled = true;


            if (!string.IsNullOrEmpty(InputParameter?.CuentaNumber))
            {
                // FirstOrDefault yields null when the passed number matches no account. In that
                // case the fund load below is skipped.
                this.CuentaSeleccionada = Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).FirstOrDefault();
                // The Select runs only because ToList enumerates it, and the resulting list is
                // discarded. Without ToList, no account would get IsSelected.
                Cuentas.Where(c => c.Numero == InputParameter.CuentaNumber).Select(
                    c =>
                    {
                        c.IsSelected = true;
                        return c;
                    }).ToList();
                await this.SiguienteCuentaCommand.ExecuteAsync();
            }
            else if (this.Cuentas.Count() == 1)
            {
                this.CuentaSeleccionada = this.Cuentas[0];
                this.CuentaEnabled = false;
                await this.SiguienteCuentaCommand.ExecuteAsync();
            }

            if (CuentaSeleccionada != null)
            {
                // Fund loading happens here rather than through the selection command. Both the
                // passed-number and single-account paths end here.
                await LoadFondosCuentaSeleccionada();
                
                if (!string.IsNullOrEmpty(InputParameter?.FondoNumber) && Fondos != null && Fondos.Any())
                {
                    // FirstOrDefault stops at the first match, so only that fund is marked
                    // Seleccionado. Assigning FondoSeleccionado here does not open the amount step
                    // or fill ImporteInfo.
                    this.FondoSeleccionado = Fondos
                        .Where(f => f.ClaveValor == InputParameter.FondoNumber)
                        .Select(
                        f =>
                        {
                            f.Seleccionado = true;
                            return f;
                        })
                        .FirstOrDefault();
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

    #region private metods

    /// <summary>
    /// Converts each balance to a euro AmountViewModel. Sostenible is true whenever the nullable
    /// flag has any value, including false. Every item shares this view model's
    /// SeleccionarFondoCommand, so tapping a row runs the fund selection above.
    /// </summary>
    private List<FondoItemViewModel> MappingFondos(List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.PosicionCuentaFondoDto> fondoFamiliasDtos)
    {
        var fondoItemViewModels = new List<FondoItemViewModel>();
        foreach (var fondoFamiliaDto in fondoFamiliasDtos)
        {
            FondoItemViewModel fondoItemViewModel = new FondoItemViewModel
            {
                ClaveValor = fondoFamiliaDto.CodigoValor,
                CodigoISIN = fondoFamiliaDto.CodigoISIN,
                Nombre = fondoFamiliaDto.Nombre,
                SaldoPatrimonial = new AmountViewModel(Convert.ToDouble(fondoFamiliaDto.Saldo), "€"),
                SaldoPatrimonialStr = GetLocalizedText("SaldoPatrimonial"),
                Seleccionado = false,
                Sostenible = fondoFamiliaDto.Sostenible.HasValue,
                SeleccionarFondoCommand = this.SeleccionarFondoCommand
            };

            fondoItemViewModels.Add(fondoItemViewModel);
        }

        return fondoItemViewModels;
    }

    #endregion private metods

    #region Flats
    /// <summary>
    /// Sends the analytics state for process step 1 (status "iniciado", event 1) with the account
    /// number as product code. It is called on every account assignment.
    /// </summary>
    private void RegistrarFlatCuentaSeleccionada() {

        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                                .WithSubsections("fondos", "reembolso", "1 seleccion cartera", string.Empty, string.Empty, string.Empty)
                                .WithProductType("fondos")
                                .WithProductCode(CuentaSeleccionada?.Numero)
                                .WithTransactionID(_flat.TransactionId)
                                .WithProcessStep("1")
                                .WithProcessType("contratacion")
                                .WithProcessName("reembolso fondos")
                                .WithProcessStatus("iniciado")
                                .WithProcessOrigin(string.Empty)
                                .WithEvent(1, _flat.TransactionId)
                                .Build());
    }

    /// <summary>
    /// Sends the analytics state for step 2 (status "en curso", event 2) with the fund ClaveValor
    /// as product code. It also runs when Reset sets the fund to null.
    /// </summary>
    private void RegistrarFlatFondoSeleccionado() {

        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                                .WithSubsections("fondos", "reembolso", "2 seleccion fondo importe", string.Empty, string.Empty, string.Empty)
                                .WithProductType("fondos")
                                .WithProductCode(FondoSeleccionado?.ClaveValor)
                                .WithTransactionID(_flat.TransactionId)
                                .WithProcessStep("2")
                                .WithProcessType("contratacion")
                                .WithProcessName("reembolso fondos")
                                .WithProcessStatus("en curso")
                                .WithProcessOrigin(string.Empty)
                                .WithEvent(2, _flat.TransactionId)
                                .Build());
    }

    #endregion Flats
}
