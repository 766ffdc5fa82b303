/*
 * Runs a three-step wizard that opens a fund account: the user picks a charge account, downloads
 * and accepts the contract and annex, then continues to signing. Selecting an account clears every
 * later-step flag. The Next command simulates the operation, and the stored response supplies the
 * operation id to the downloads, the pre-signing and the final navigation. The bool setters raise
 * CanExecuteChanged so that buttons unlock in order. The three Expanded properties work as an
 * accordion. Each step sends an analytics state built from the shared flat object.
 */
namespace TorteZa.Core.ViewModels
{
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Threading.Tasks;
 using MvvmCross;
 using MvvmCross.Commands;
 using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
 using TorteZa.Core.JaltatixManagers;
 using TorteZa.Core.Managers;
 using TorteZa.Core.Services;

public class AltaCuentaFondosViewModel : BaseReturnableWizardViewModel
{
	/// <summary>
	/// Set by the simulation step. Its IdOperacion is read by both downloads, the pre-signing call
	/// and the final navigation, so those commands depend on the simulation having run first.
	/// </summary>
	private SimularAltaCuentaFondoResponse response;
	/// <summary>
	/// Analytics properties shared by every tracking call and passed on to the signing screen.
	/// ProcessOrigin is set once in Initialize, and ProductCode is set on each account selection.
	/// </summary>
	private PropiedadesFlat flat;
	private List<CuentaItemViewModel> cuentas;
	private CuentaItemViewModel cuentaSeleccionada;
	private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
	private IMvxAsyncCommand _siguienteCuentaCargoCommand;
	private bool cuentaCargoEnabled = false;
	private IMvxAsyncCommand descargarContratoCommand;
	private IMvxAsyncCommand descargarAnexoCommand;
	private IMvxAsyncCommand _siguienteAceptacionCommand;
	private IMvxAsyncCommand _aceptarCondicionesCommand;
	/// <summary>
	/// These progress flags for steps 2 and 3 are all reset to false together whenever another
	/// account is selected.
	/// </summary>
	private bool contratoDescargado = false;
	private bool anexoDescargado = false;
	private bool aceptado = false;
	private bool aceptacionEnabled = false;
	private bool isAceptacionSiguiente = false;
	private bool resumenEnabled = false;
	private IMvxAsyncCommand _altaCuentaCommand;
	/// <summary>
	/// Accordion state: each setter clears the other two when set to true, so after any assignment
	/// at most one section is open.
	/// </summary>
	private bool cuentasExpanded;
	private bool aceptacionExpanded;
	private bool resumenExpanded;
	private string ordenante;
	private string domicilio;

	protected override bool IsNonReturnableCheckpoint => false;

	public override bool UsarAspaParaCancelar => true;

public override async Task Initialize()
{
    // The base initialisation runs outside the try, so its exceptions are not routed to
    // HandleTalvotixError here.
    await base.Initialize();

    try
    {
        IsBusy = true;
        Title = GetLocalizedText(nameof(Title));

        // Accounts are loaded before step 1 is enabled and expanded. If the user has none, Cuentas
        // stays null and the select command reports it cannot execute.
        await LoadData();

        CuentaCargoEnabled = true;
        CuentasExpanded = true;

        // Two lines: the user's full name, then the NIF.
        Ordenante = App.Usuario.NombreCompleto + Environment.NewLine + App.Usuario.NIF;

        // Created after LoadData and before RegistrarInicio reads it. ProductCode is not assigned
        // yet, so the start event carries no product code.
        flat = new PropiedadesFlat
        {
            ProcessOrigin = "menu contratacion"
        };

        RegistrarInicio();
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


    private async Task LoadData()
    {
		// Resolved from the MvvmCross IoC container on each call rather than held in a field.
		ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
		IEnumerable<CuentaManagerModel> cuentasCorrientes = await cuentasManager.GetMisCuentas();

		// A null or empty result leaves Cuentas unchanged instead of assigning an empty list.
		if (cuentasCorrientes != null && cuentasCorrientes.Any())
		{
			Cuentas = cuentasManager.MappingCuentasCorrientesSinMeta(cuentasCorrientes?.ToList());

		}
    }

    /// <summary>
    /// Gets or sets the cuentas on the basis of to SetProperty .
    /// </summary>
    public List<CuentaItemViewModel> Cuentas
    {
        get { return cuentas; }
        set
        {
		    SetProperty(ref cuentas, value);
        }
    }

    /// <summary>
    /// Gets or sets the cuenta seleccionada on the basis of to SetProperty .
    /// </summary>
    public CuentaItemViewModel CuentaSeleccionada
    {
        get { return cuentaSeleccionada; }
        set
        {
		    // Both the Next and final continue commands require a selected account, so their
		    // enabled state is re-evaluated whenever the selection changes.
		    SetProperty(ref cuentaSeleccionada, value);
			SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
			AltaCuentaCommand.RaiseCanExecuteChanged();
		}
    }

    public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand
											?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(
												async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
												(cuenta) => CanExecuteSeleccionarCuentaCommand()
											));

    /// <summary>
    /// Clears IsSelected on every item and sets it only on the tapped one. It then resets the
    /// progress flags so the documents and acceptance must be repeated for the new account. The
    /// previous simulation response stays in place until Next runs again.
    /// </summary>
    private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
    {
        try
        {
            foreach (var c in Cuentas)
            {
                c.IsSelected = false;
            }

            cuenta.IsSelected = true;
            CuentaSeleccionada = cuenta;

			// Chained assignment runs right to left through each setter. The ContratoDescargado
			// and AnexoDescargado setters refresh the accept command, and the Aceptado setter
			// refreshes the step-2 Next command.
			ContratoDescargado = AnexoDescargado = Aceptado = AceptacionEnabled = ResumenEnabled = IsAceptacionSiguiente = false;

			// The product code is updated before the step-2 event, so analytics reports the newly
			// chosen account number.
			flat.ProductCode = CuentaSeleccionada?.NumCuenta;

			// The step-2 event is sent on every selection, including reselecting after going
			// further, and before any simulation has run.
			RegistrarAceptacionCondiciones();

			SiguienteAceptacionCommand.RaiseCanExecuteChanged();
			AltaCuentaCommand.RaiseCanExecuteChanged();
        }
        catch (Exception ex)
        {
			await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteSeleccionarCuentaCommand()
    {
        return Cuentas != null && Cuentas.Any();
    }

    /// <summary>
    /// Gets the siguiente cuenta cargo command on the basis of to IMvxAsyncCommand .
    /// </summary>
    public IMvxAsyncCommand SiguienteCuentaCargoCommand => _siguienteCuentaCargoCommand
										?? (_siguienteCuentaCargoCommand = new MvxAsyncCommand(
											async () => await ExecuteSiguienteCuentaCargoCommand(),
											() => CanExecuteSiguienteCuentaCargoCommand()
										));

    /// <summary>
    /// Simulates the opening for the selected account. The response is stored even when rejected.
    /// Only a non-rejected response opens and enables the acceptance step; a rejection shows a
    /// localized error and leaves the user on step 1.
    /// </summary>
    private async Task ExecuteSiguienteCuentaCargoCommand()
    {
        IsBusy = true;

        try
        {
			IAltaCuentaFondoManager altaCuentaFondoManager = Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>();

            var request = new SimularAltaCuentaFondoRequest()
            {
                IdCuenta = CuentaSeleccionada.NumCuenta,
                NombreCreador = App.Usuario.NombreCompleto
            };

            // The request carries the selected account number and the user's full name.
            var operacionResponse = await altaCuentaFondoManager.SimularAltaCuentaFondo(request);
            response = operacionResponse;
            if (!response.Rejected)
            {
                // Expanding this section collapses the accounts section through the accordion
                // setter.
                AceptacionExpanded = true;
                AceptacionEnabled = true;
            }
            else
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorDescripcion"), GetLocalizedSharedText("ErrorTitle"), "Ok");
            }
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

    private bool CanExecuteSiguienteCuentaCargoCommand()
    {
        return CuentaSeleccionada is not null;
    }

    /// <summary>
    /// Gets or sets the cuenta cargo enabled on the basis of to bool .
    /// </summary>
    public bool CuentaCargoEnabled
    {
        get { return cuentaCargoEnabled; }
        set
        {
		    SetProperty(ref cuentaCargoEnabled, value);
        }
    }

    public IMvxAsyncCommand DescargarContratoCommand => descargarContratoCommand
                                            ?? (descargarContratoCommand = new MvxAsyncCommand(
                                                async () => await ExecuteDescargarContratoCommand()
                                            ));

    /// <summary>
    /// Fetches the pre-contract using the simulation's operation id and opens it as a PDF. The file
    /// name is today's date in ddMMyyyy, an underscore, then the service's document name. The
    /// downloaded flag is set only if OpenPdf returns without throwing.
    /// </summary>
    private async Task ExecuteDescargarContratoCommand()
    {
        try
        {
			// IsBusyDocumento is a separate busy flag from IsBusy, so document loading can be
			// shown on its own.
			IsBusyDocumento = true;
			IAltaCuentaFondoManager altaCuentaFondoManager = Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>();
			ObtenerPreContratoAltaCuentaFondoResponse result = await altaCuentaFondoManager.ObtenerPreContratoAltaCuentaFondo(response.IdOperacion);
			var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
			await documentManager.OpenPdf(result.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + result.NombreDocumento, "Contrato");
            ContratoDescargado = true;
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

    public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand
                                        ?? (descargarAnexoCommand = new MvxAsyncCommand(
                                            async () => await ExecuteDescargarAnexoCommand()
                                        ));

    /// <summary>
    /// Follows the same flow as the contract download with the annex document and title. Only once
    /// both flags are true can the conditions be accepted.
    /// </summary>
    private async Task ExecuteDescargarAnexoCommand()
    {
        try
        {
			IsBusyDocumento = true;
			IAltaCuentaFondoManager altaCuentaFondoManager = Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>();
			ObtenerPreAnexoAltaCuentaFondoResponse result = await altaCuentaFondoManager.ObtenerPreAnexoAltaCuentaFondo(response.IdOperacion);
			var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
			await documentManager.OpenPdf(result.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + result.NombreDocumento, "Anexo al contrato");
            AnexoDescargado = true;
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

	public IMvxAsyncCommand SiguienteAceptacionCommand => _siguienteAceptacionCommand
                                        ?? (_siguienteAceptacionCommand = new MvxAsyncCommand(
                                            async () => await ExecuteSiguienteAceptacionCommand(),
                                            () => CanExecuteSiguienteAceptacionCommand()
                                        ));

	/// <summary>
	/// Signs the pre-documents for the simulated operation. On success it marks the acceptance step
	/// done, opens the summary, sends the step-3 event and refreshes the continue command. On
	/// rejection it shows the service's own RejectedMessage.
	/// </summary>
	private async Task ExecuteSiguienteAceptacionCommand()
	{
		try
		{
			IAltaCuentaFondoManager altaCuentaFondoManager = Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>();

			IsBusy = true;
				FirmarPreDocumentosAltaCuentaFondoResponse result = await altaCuentaFondoManager.FirmarPreDocumentosAltaCuentaFondo(response.IdOperacion);
			// Busy is cleared as soon as the service returns, before any alert is shown. The
			// finally block covers the exception path.
			IsBusy = false;
			if (!result.Rejected)
			{
				IsAceptacionSiguiente = true;
				ResumenExpanded = true;
				ResumenEnabled = true;

				RegistrarResumen();

				AltaCuentaCommand.RaiseCanExecuteChanged();
			}
			else
			{
				await _navigationService.ShowAlertDialogAsync(result.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
			}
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
	/// Requires both documents to have been opened and the conditions accepted.
	/// </summary>
	private bool CanExecuteSiguienteAceptacionCommand()
	{
		return ContratoDescargado && AnexoDescargado && Aceptado;
	}

	public IMvxAsyncCommand AceptarCondicionesCommand => _aceptarCondicionesCommand
											?? (_aceptarCondicionesCommand = new MvxAsyncCommand(
												async () => await ExecuteAceptarCondicionesCommand(),
												() => CanExecuteAceptarCondicionesCommand()
											));

	/// <summary>
	/// Toggles, so a second tap withdraws acceptance. The Aceptado setter then disables the step-2
	/// Next command again.
	/// </summary>
	private async Task ExecuteAceptarCondicionesCommand()
	{
		try
		{
			Aceptado = !Aceptado;
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
        }
    }
	/// <summary>
	/// Acceptance is only possible once both the contract and the annex have been opened.
	/// </summary>
	private bool CanExecuteAceptarCondicionesCommand()
	{
		return ContratoDescargado && AnexoDescargado;
	}

	/// <summary>
	/// Gets or sets the contrato descargado on the basis of to bool .
	/// </summary>
	public bool ContratoDescargado
    {
        get { return contratoDescargado; }
        set
        {
		    SetProperty(ref contratoDescargado, value);
			// Refreshes the accept command because its availability depends on this flag together
			// with AnexoDescargado.
			AceptarCondicionesCommand.RaiseCanExecuteChanged();
		}
	}

    /// <summary>
    /// Gets or sets the anexo descargado on the basis of to bool .
    /// </summary>
    public bool AnexoDescargado
    {
        get { return anexoDescargado; }
        set
        {
		    SetProperty(ref anexoDescargado, value);
		    AceptarCondicionesCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Gets or sets the aceptado on the basis of to bool .
    /// </summary>
    public bool Aceptado
    {
        get { return aceptado; }
        set
	    {
		    SetProperty(ref aceptado, value);
			SiguienteAceptacionCommand.RaiseCanExecuteChanged();
		}
    }

    /// <summary>
    /// Gets or sets the aceptacion enabled on the basis of to bool .
    /// </summary>
    public bool AceptacionEnabled
    {
        get { return aceptacionEnabled; }
        set
        {
		    SetProperty(ref aceptacionEnabled, value);
        }
    }

    /// <summary>
    /// Gets or sets the is aceptacion siguiente on the basis of to bool .
    /// </summary>
    public bool IsAceptacionSiguiente
    {
        get { return isAceptacionSiguiente; }
        set { SetProperty(ref isAceptacionSiguiente, value); }
    }

    /// <summary>
    /// Gets or sets the resumen enabled on the basis of to bool .
    /// </summary>
    public bool ResumenEnabled
    {
        get { return resumenEnabled; }
        set
        {
		    SetProperty(ref resumenEnabled, value);
        }
    }

    public IMvxAsyncCommand AltaCuentaCommand => _altaCuentaCommand
                                            ?? (_altaCuentaCommand = new MvxAsyncCommand(
                                                async () => await ExecuteAltaCuentaCommand(),
                                                () => CanExecuteAltaCuentaCommand()
                                            ));

    /// <summary>
    /// Builds the signing arguments from the simulation's operation id, the selected account's
    /// alias and number, the ordenante text, the holder's name and the analytics object, then
    /// navigates to the signing screen.
    /// </summary>
    private async Task ExecuteAltaCuentaCommand()
    {
        try
        {

            IsBusy = true;

            var newArgs = new AltaCuentaFondosFirmaViewModelArgs
            {
                IdOperacion = response.IdOperacion,
                Data = new AltaCuentaItemViewModel
                {
                    Cuenta = cuentaSeleccionada.Alias,
                    NumCuenta = cuentaSeleccionada.NumCuenta,
                    Ordenante = Ordenante,
                    Titular = App.Usuario.NombreCompleto,
                },
                Flat = flat
            };

            await _navigationService.Navigate<AltaCuentaFondosFirmaViewModel, AltaCuentaFondosFirmaViewModelArgs>(newArgs);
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

    private bool CanExecuteAltaCuentaCommand()
    {
        // Requires a selected account and accepted conditions. The command is re-evaluated on
        // selection changes, after account selection and after a successful pre-signing, but not
        // from the Aceptado setter.
        return CuentaSeleccionada is not null && Aceptado;
    }

    /// <summary>
    /// Gets or sets the cuentas expanded on the basis of to bool .
    /// </summary>
    public bool CuentasExpanded
    {
        get { return cuentasExpanded; }
        set
        {
		    SetProperty(ref cuentasExpanded, value);


            if (value)
            {
                // Setting the other two to false causes no further cascade, because the setters
                // react only to true. This keeps the mutual updates from looping.
                AceptacionExpanded = ResumenExpanded = false;
            }
        }
    }

    /// <summary>
    /// Gets or sets the aceptacion expanded on the basis of to bool .
    /// </summary>
    public bool AceptacionExpanded
    {
        get { return aceptacionExpanded; }
        set
        {
		    SetProperty(ref aceptacionExpanded, value);


            if (value)
            {
                CuentasExpanded = ResumenExpanded = false;
            }
        }
    }

    /// <summary>
    /// Gets or sets the resumen expanded on the basis of to bool .
    /// </summary>
    public bool ResumenExpanded
    {
        get { return resumenExpanded; }
        set
        {
		    SetProperty(ref resumenExpanded, value);


            if (value)
            {
                CuentasExpanded = AceptacionExpanded = false;
            }
        }
    }

    /// <summary>
    /// Gets or sets the ordenante on the basis of to string .
    /// </summary>
    public string Ordenante
    {
        get { return ordenante; }
        set { SetProperty (ref ordenante, value); }
    }

	/// <summary>
	/// Gets or sets the domicilio on the basis of to string .
	/// </summary>
	public string Domicilio
    {
        get { return domicilio; }
        set { SetProperty(ref domicilio, value); }
    }

	/// <summary>
	/// Returns null. This screen sends its analytics through the explicit Registrar methods below
	/// instead.
	/// </summary>
	public override Dictionary<string, string> GenerarDataLayer()
	{
		return null;
	}

	#region DataLayer

	/// <summary>
	/// Step 1 event with status "iniciado" and event 1, sent once from Initialize.
	/// </summary>
	private void RegistrarInicio()
	{
		TrackState(new AdobeAnalyticsService.DataLayerBuilder()
									.WithSubsections("fondos", "alta cuenta", "1 seleccion cuenta")
									.WithProcessStep("1")
									.WithProductType("fondos")
									.WithProductCode(flat.ProductCode)
									.WithProcessType("contratacion")
									.WithProcessName("alta cuenta fondos")
									.WithProcessStatus("iniciado")
									.WithProcessOrigin(flat.ProcessOrigin)
									.WithTransactionID(flat.TransactionId)
									.WithEvent(1, flat.TransactionId)
									.Build()
								);
	}

	/// <summary>
	/// Step 2 event with status "en curso" and event 2, carrying the currently selected account as
	/// product code.
	/// </summary>
	private void RegistrarAceptacionCondiciones()
	{
		TrackState(new AdobeAnalyticsService.DataLayerBuilder()
									.WithSubsections("fondos", "alta cuenta", "2 condiciones")
									.WithProcessStep("2")
									.WithProductType("fondos")
									.WithProductCode(flat.ProductCode)
									.WithProcessType("contratacion")
									.WithProcessName("alta cuenta fondos")
									.WithProcessStatus("en curso")
									.WithProcessOrigin(flat.ProcessOrigin)
									.WithTransactionID(flat.TransactionId)
									.WithEvent(2, flat.TransactionId)
									.Build()
								);
	}

	/// <summary>
	/// Step 3 event, sent only after the pre-documents are signed without rejection.
	/// </summary>
	private void RegistrarResumen()
	{
		TrackState(new AdobeAnalyticsService.DataLayerBuilder()
									.WithSubsections("fondos", "alta cuenta", "3 resumen")
									.WithProcessStep("3")
									.WithProductType("fondos")
									.WithProductCode(flat.ProductCode)
									.WithProcessType("contratacion")
									.WithProcessName("alta cuenta fondos")
									.WithProcessStatus("en curso")
									.WithProcessOrigin(flat.ProcessOrigin)
									.WithTransactionID(flat.TransactionId)
									.WithEvent(3, flat.TransactionId)
									.Build()
								);
	}

	#endregion
}
}
