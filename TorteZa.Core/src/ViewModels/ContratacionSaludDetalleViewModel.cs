/*
 * Builds the review-and-sign step of a contracting wizard, where signing is unlocked only after a
 * fixed chain of user acknowledgements. Initialize turns the InputParameter data into formatted,
 * localized display strings and loads the legal conditions text from ISegurosSaludManager. Three
 * document commands each open a PDF and, on success, set a "read" flag. Once all three flags are
 * true, the information acceptance toggle is enabled; that acceptance enables the legal conditions
 * toggle, and both acceptances together enable FirmarCommand. Each flag setter raises
 * CanExecuteChanged on the next command in the chain, so bound buttons re-evaluate in that order.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using TorteZa.Core.Managers;
using MvvmCross.Commands;
using MvvmCross;
using System;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using System.Threading.Tasks;
using System.Linq;
using TorteZa.Core.Messages;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Receives ContratacionSaludDetalleViewModelArgs as InputParameter. The wizard behaviour
/// (checkpoints, cancel button, navigation service) comes from the base class.
/// </summary>
public class ContratacionSaludDetalleViewModel : BaseReturnableWizardViewModel<ContratacionSaludDetalleViewModelArgs>
{
    #region Constructors

    public ContratacionSaludDetalleViewModel()
    {

    }

    #endregion Constructors

    #region Public Methods

    /// <summary>
    /// Base initialization runs first. Then every display property is filled from InputParameter,
    /// and the master data is fetched. Any exception stops the remaining assignments and goes to
    /// the shared error handler, so properties after the failing line keep their defaults.
    /// </summary>
    public override async Task Initialize()
    {
        try
        {
            await base.Initialize();
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // String.Format renders null arguments as empty text. With Nombre "Ana", Apellido1
            // "Ruiz" and Apellido2 null, the result is "Ana Ruiz " with a trailing space.
            NombreTomador = String.Format("{0} {1} {2}", InputParameter?.DatosSeguroSalud?.Tomador?.Nombre, InputParameter?.DatosSeguroSalud?.Tomador?.Apellido1, InputParameter?.DatosSeguroSalud?.Tomador?.Apellido2);
            // The comparison with == true means a null Tomador or null flag shows the "No" text
            // instead of throwing.
            EsAseguradoTomador = String.Format(GetLocalizedText("Asegurado"), InputParameter?.DatosSeguroSalud?.Tomador?.TomadorIgualAsegurado == true ? GetLocalizedText("Si") : GetLocalizedText("No"));
            // The birth date is formatted day/month/year with two-digit day and month. If Tomador
            // is null, the whole chain yields null and the localized template gets an empty value.
            FechaNacimientoTomadorStr = String.Format(GetLocalizedText("FechaNacimiento"), InputParameter?.DatosSeguroSalud?.Tomador?.FechaNacimiento.ToString("dd/MM/yyyy"));
            CodigoPostalTomador = String.Format(GetLocalizedText("CodigoPostal"), InputParameter?.DatosSeguroSalud?.Tomador?.CodigoPostal);
            // The NIF comes from the logged-in user on App.Usuario, not from the Tomador data that
            // fills the other fields.
            DocumentoIdentificacionTomador = String.Format(GetLocalizedText("NIF"), App.Usuario.NIF);

            // True only when Asegurados exists and has at least one element. A null list falls
            // back to false.
            VerTodosLosDatosVisible = InputParameter?.DatosSeguroSalud?.Asegurados?.Any() ?? false;

            Tipovia = String.Format(GetLocalizedText("TipoVia"), InputParameter?.DatosSeguroSalud?.TipoVia);
            NombreVia = String.Format(GetLocalizedText("NombreVia"), InputParameter?.DatosSeguroSalud?.NombreVia);
            NumeroPiso = String.Format(GetLocalizedText("NumeroPiso"), InputParameter?.DatosSeguroSalud?.NumeroPiso);
            CodigoPostal = String.Format(GetLocalizedText("CodigoPostal"), InputParameter?.DatosSeguroSalud?.CodigoPostal);
            Provincia = String.Format(GetLocalizedText("Provincia"), InputParameter?.DatosSeguroSalud?.Provincia);
            Poblacion = String.Format(GetLocalizedText("Poblacion"), InputParameter?.DatosSeguroSalud?.Poblacion);

            // The account number goes through OfuscarNumero before display and is joined to the
            // account name as "number - name".
            CuentaCargo = String.Format("{0} - {1}", StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroSalud?.NumeroCuenta), InputParameter?.DatosSeguroSalud?.NombreCuenta);
            // The selected payment form is inserted with its own ToString text, without going
            // through GetLocalizedText.
            FormaPago = String.Format(GetLocalizedText("FormaPago"), InputParameter?.DatosSeguroSalud?.FormaPagoSeleccionada.ToString());
            // The operation date is the device's current date at the moment Initialize runs.
            FechaOperacion = String.Format(GetLocalizedText("FechaOperacion"), DateTime.Now.ToString("dd/MM/yyyy"));
            // FechaEfecto is nullable here. A missing effective date leaves the template's
            // placeholder empty.
            FechaEfecto = String.Format(GetLocalizedText("FechaEfecto"), InputParameter?.DatosSeguroSalud?.FechaEfecto?.ToString("dd/MM/yyyy"));
            // Unlike the lines above, this chain has no null-conditional operators. A missing
            // DatosSeguroSalud, PresupuestoSeleccionado or TotalPoliza throws, which sends control
            // to the catch and skips the master data load below.
            TotalPoliza = new AmountViewModel(InputParameter.DatosSeguroSalud.PresupuestoSeleccionado.TotalPoliza.AmountValue, "€");

            // DatosTomador is filled with the legal conditions text from the master data, not with
            // policyholder fields.
            var datosMaestros = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetDatosMaestros();
            DatosTomador = datosMaestros.TextoCondicionesLegalesSeguroSalud;

        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            // Runs on success and on failure alike, so the busy indicator never stays on after
            // Initialize.
            IsBusy = false;

        }
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Both values are fixed to true and are consumed by the base wizard logic.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;

    public override bool UsarAspaParaCancelar => true;
    #endregion Protected Methods

    #region Properties

    private string _nombreTomador;
    public string NombreTomador
    {
        get => _nombreTomador;
        set => SetProperty<string>(ref _nombreTomador, value);
    }


    private string _esAseguradoTomador;
    public string EsAseguradoTomador
    {
        get => _esAseguradoTomador;
        set => SetProperty<string>(ref _esAseguradoTomador, value);
    }


    private string _FechaNacimientoTomadorStr;
    public string FechaNacimientoTomadorStr
    {
        get => _FechaNacimientoTomadorStr;
        set => SetProperty<string>(ref _FechaNacimientoTomadorStr, value);
    }


    private string _CodigoPostalTomador;
    public string CodigoPostalTomador
    {
        get => _CodigoPostalTomador;
        set => SetProperty<string>(ref _CodigoPostalTomador, value);
    }


    private string _DocumentoIdentificacionTomador;
    public string DocumentoIdentificacionTomador
    {
        get => _DocumentoIdentificacionTomador;
        set => SetProperty<string>(ref _DocumentoIdentificacionTomador, value);
    }


    private bool _VerTodosLosDatosVisible;
    public bool VerTodosLosDatosVisible
    {
        get => _VerTodosLosDatosVisible;
        set => SetProperty<bool>(ref _VerTodosLosDatosVisible, value);
    }

    /// <summary>
    /// Created lazily on first access and cached in the field. The final false argument disallows
    /// concurrent executions, so a second tap is ignored while the first run is still in progress.
    /// </summary>
    private IMvxAsyncCommand _VerTodosLosDatosCommand;
    public IMvxAsyncCommand VerTodosLosDatosCommand => _VerTodosLosDatosCommand
                   ?? (_VerTodosLosDatosCommand = new MvxAsyncCommand(
                             async () =>
                             {
                                 await ExecuteVerTodosLosDatosCommand();
                             },
                             () =>
                             {
                                 return CanExecuteVerTodosLosDatosCommand();
                             },
                             false)
                    );

    /// <summary>
    /// Passes Flat and the same DatosSeguroSalud instance on to the insured-persons screen.
    /// Navigation errors are shown through the error handler rather than thrown.
    /// </summary>
    private async Task ExecuteVerTodosLosDatosCommand()
    {
        try
        {
            var args = new ContratacionSaludDatosAseguradosViewModelArgs()
            {
                Flat = InputParameter?.Flat,
                DatosSeguroSalud=InputParameter?.DatosSeguroSalud
            };
            await _navigationService.Navigate<ContratacionSaludDatosAseguradosViewModel, ContratacionSaludDatosAseguradosViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }

    }

    /// <summary>
    /// Always true. Hiding the entry point depends only on VerTodosLosDatosVisible.
    /// </summary>
    private bool CanExecuteVerTodosLosDatosCommand()
    {
        return true;
    }

    private string _Tipovia;
    public string Tipovia
    {
        get => _Tipovia;
        set => SetProperty<string>(ref _Tipovia, value);
    }


    private string _NombreVia;
    public string NombreVia
    {
        get => _NombreVia;
        set => SetProperty<string>(ref _NombreVia, value);
    }


    private string _NumeroPiso;
    public string NumeroPiso
    {
        get => _NumeroPiso;
        set => SetProperty<string>(ref _NumeroPiso, value);
    }


    private string _CodigoPostal;
    public string CodigoPostal
    {
        get => _CodigoPostal;
        set => SetProperty<string>(ref _CodigoPostal, value);
    }


    private string _Provincia;
    public string Provincia
    {
        get => _Provincia;
        set => SetProperty<string>(ref _Provincia, value);
    }


    private string _Poblacion;
    public string Poblacion
    {
        get => _Poblacion;
        set => SetProperty<string>(ref _Poblacion, value);
    }


    private string _CuentaCargo;
    public string CuentaCargo
    {
        get => _CuentaCargo;
        set => SetProperty<string>(ref _CuentaCargo, value);
    }


    private string _FormaPago;
    public string FormaPago
    {
        get => _FormaPago;
        set => SetProperty<string>(ref _FormaPago, value);
    }


    private string _FechaOperacion;
    public string FechaOperacion
    {
        get => _FechaOperacion;
        set => SetProperty<string>(ref _FechaOperacion, value);
    }


    private string _FechaEfecto;
    public string FechaEfecto
    {
        get => _FechaEfecto;
        set => SetProperty<string>(ref _FechaEfecto, value);
    }


    private AmountViewModel _TotalPoliza;
    public AmountViewModel TotalPoliza
    {
        get => _TotalPoliza;
        set => SetProperty<AmountViewModel>(ref _TotalPoliza, value);
    }


    private IMvxAsyncCommand _leerDocumentoPrecontractualCommand;
    public IMvxAsyncCommand LeerDocumentoPreContractualCommand => _leerDocumentoPrecontractualCommand
                   ?? (_leerDocumentoPrecontractualCommand = new MvxAsyncCommand(
                             async () =>
                             {
                                 await ExecuteLeerDocumentoPreContractualCommand();
                             },
                             () =>
                             {
                                 return CanExecuteLeerDocumentoPreContractualCommand();
                             },
                             false)
                    );

    /// <summary>
    /// Requests the precontract for IdOperacionFirma and opens it as a PDF named after
    /// NombreDocumento plus today's date in ddMMyyyy form. It marks the document as read only when
    /// that open call returns without throwing.
    /// </summary>
    private async Task ExecuteLeerDocumentoPreContractualCommand()
    {
        try
        {
            IsBusyDocumento = true;
            
            var documento = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().ObtenerPrecontratoSeguroSalud(InputParameter.DatosSeguroSalud.IdOperacionFirma);

            // A rejected document is not opened and PrecontractualLeido stays false, which keeps
            // the acceptance toggle disabled.
            if (!documento.Rejected)
            {
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(documento?.Documento, (documento?.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf"), documento?.NombreDocumento);
                PrecontractualLeido = true;
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            // IsBusyDocumento is shared by all document and signing commands and is separate from
            // the IsBusy used by Initialize.
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteLeerDocumentoPreContractualCommand()
    {
        return true;
    }

    /// <summary>
    /// Each read flag only ever moves to true in this class. Its setter re-queries
    /// AceptarInformacionDispuestaCommand so the toggle enables as soon as the last document is
    /// read.
    /// </summary>
    private bool _PrecontractualLeido = false;
    public bool PrecontractualLeido
    {
        get => _PrecontractualLeido;
        set
        {
            SetProperty<bool>(ref _PrecontractualLeido, value);
            AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged();
        }
    }



    private IMvxAsyncCommand _leerInformacionPreviaCommand;
    public IMvxAsyncCommand LeerInformacionPreviaCommand => _leerInformacionPreviaCommand
                   ?? (_leerInformacionPreviaCommand = new MvxAsyncCommand(
                             async () =>
                             {
                                 await ExecuteLeerInformacionPreviaCommand();
                             },
                             () =>
                             {
                                 return CanExecuteLeerInformacionPreviaCommand();
                             },
                             false)
                    );

    private async Task ExecuteLeerInformacionPreviaCommand()
    {
        try
        {
            IsBusyDocumento = true;
            
            // The master data is fetched again on every tap rather than reused from Initialize.
            var datosMaestros = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetDatosMaestros();

            // When the master data or its URL is null, nothing opens and the flag stays false with
            // no error shown.
            if (datosMaestros != null && datosMaestros.UrlDocumentoInformacionPrevia != null)
            {
                // The document URL is passed in the same argument position where the precontract
                // command passes the document content.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(datosMaestros.UrlDocumentoInformacionPrevia, "Informacion Previa_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Informacion Previa");
                InformacionPreviaLeida = true;
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteLeerInformacionPreviaCommand()
    {
        return true;
    }

    private bool _InformacionPreviaLeida = false;
    public bool InformacionPreviaLeida
    {
        get => _InformacionPreviaLeida;
        set
        {
            SetProperty<bool>(ref _InformacionPreviaLeida, value);
            AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged();
        }
    }

    private IMvxAsyncCommand _leerCondicionesParticularesCommand;
    public IMvxAsyncCommand LeerCondicionesParticularesCommand => _leerCondicionesParticularesCommand
                   ?? (_leerCondicionesParticularesCommand = new MvxAsyncCommand(
                             async () =>
                             {
                                 await ExecuteLeerCondicionesParticularesCommand();
                             },
                             () =>
                             {
                                 return CanExecuteLeerCondicionesParticularesCommand();
                             },
                             false)
                    );

    /// <summary>
    /// Follows the same pattern as the previous information command, using the conditions URL from
    /// the master data. It sets CondicionesParticularesLeidas only after a successful open.
    /// </summary>
    private async Task ExecuteLeerCondicionesParticularesCommand()
    {
        try
        {
            IsBusyDocumento = true;
            var datosMaestros = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetDatosMaestros();
            if (datosMaestros != null && datosMaestros.UrlCondicionesParticularesGeneralesEspeciales != null)
            {
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(datosMaestros.UrlCondicionesParticularesGeneralesEspeciales, "Condiciones particulares, generales y especiales_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Condiciones Particulares");
                CondicionesParticularesLeidas = true;
            }

        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteLeerCondicionesParticularesCommand()
    {
        return true;
    }

    private bool _CondicionesParticularesLeidas = false;
    public bool CondicionesParticularesLeidas
    {
        get => _CondicionesParticularesLeidas;
        set
        {
            SetProperty<bool>(ref _CondicionesParticularesLeidas, value);
            AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged();
        }
    }

    private IMvxAsyncCommand _aceptarInformacionDispuestaCommand;
    public IMvxAsyncCommand AceptarInformacionDispuestaCommand => _aceptarInformacionDispuestaCommand
                   ?? (_aceptarInformacionDispuestaCommand = new MvxAsyncCommand(
                             async () =>
                             {
                                 await ExecuteAceptarInformacionDispuestaCommand();
                             },
                             () =>
                             {
                                 return CanExecuteAceptarInformacionDispuestaCommand();
                             },
                             false)
                    );

    /// <summary>
    /// Acts as a checkbox: each execution flips the current acceptance, so a second tap withdraws
    /// it.
    /// </summary>
    private async Task ExecuteAceptarInformacionDispuestaCommand()
    {
        try
        {
            // Assigning through the property, not the field, triggers the cascade in its setter.
            InformacionDispuestaAceptadas = !InformacionDispuestaAceptadas;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }

    }

    /// <summary>
    /// All three documents must have been opened before the information can be accepted.
    /// </summary>
    private bool CanExecuteAceptarInformacionDispuestaCommand()
    {
        return PrecontractualLeido && InformacionPreviaLeida && CondicionesParticularesLeidas;
    }

    /// <summary>
    /// Withdrawing this acceptance also clears CondicionesLegalesAceptadas, so the user has to
    /// re-accept the legal conditions afterwards. Both dependent commands are re-queried after
    /// every change.
    /// </summary>
    private bool _InformacionDispuestaAceptadas = false;
    public bool InformacionDispuestaAceptadas
    {
        get => _InformacionDispuestaAceptadas;
        set
        {
            SetProperty<bool>(ref _InformacionDispuestaAceptadas, value);
            if (value == false)
            {
                CondicionesLegalesAceptadas = false;
            }
            AceptarCondicionesLegalesCommand.RaiseCanExecuteChanged();
            FirmarCommand.RaiseCanExecuteChanged();
        }
    }
    private IMvxAsyncCommand _aceptarCondicionesLegalesCommand;
    public IMvxAsyncCommand AceptarCondicionesLegalesCommand => _aceptarCondicionesLegalesCommand
                   ?? (_aceptarCondicionesLegalesCommand = new MvxAsyncCommand(
                             async () =>
                             {
                                 await ExecuteAceptarCondicionesLegalesCommand();
                             },
                             () =>
                             {
                                 return CanExecuteAceptarCondicionesLegalesCommand();
                             },
                             false)
                    );

    private async Task ExecuteAceptarCondicionesLegalesCommand()
    {
        try
        {
            CondicionesLegalesAceptadas = !CondicionesLegalesAceptadas;

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }

    }

    /// <summary>
    /// The legal conditions toggle is usable only while the information acceptance is on.
    /// </summary>
    private bool CanExecuteAceptarCondicionesLegalesCommand()
    {
        return InformacionDispuestaAceptadas;
    }

    private bool _CondicionesLegalesAceptadas = false;
    /// <summary>
    /// Every change re-queries FirmarCommand, including the reset forced by
    /// InformacionDispuestaAceptadas.
    /// </summary>
    public bool CondicionesLegalesAceptadas
    {
        get => _CondicionesLegalesAceptadas;
        set
        {
            SetProperty<bool>(ref _CondicionesLegalesAceptadas, value);
            FirmarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Holds the legal conditions text loaded in Initialize and is not changed afterwards by this
    /// class.
    /// </summary>
    private string _DatosTomador;
    public string DatosTomador
    {
        get => _DatosTomador;
        set
        {
            SetProperty<string>(ref _DatosTomador, value);
        }

    }


    private IMvxAsyncCommand _FirmarCommand;
    public IMvxAsyncCommand FirmarCommand => _FirmarCommand
                   ?? (_FirmarCommand = new MvxAsyncCommand(
                             async () =>
                             {
                                 await ExecuteFirmarCommand();
                             },
                             () =>
                             {
                                 return CanExecuteFirmarCommand();
                             },
                             false)
                    );

    /// <summary>
    /// Sends a signing request for IdOperacionFirma. Only if that call returns without throwing
    /// does it navigate to the signature screen, passing on the same DatosSeguroSalud. On failure
    /// the user stays here and sees the error.
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusyDocumento = true;

            var manager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();
            var request = new FirmarPrecontratoSeguroSaludRequest()
            {
                IdOperacion = InputParameter.DatosSeguroSalud.IdOperacionFirma
            };

            await manager.FirmarPrecontractualSeguroSalud(request);

            var args = new ContratacionSaludFirmaViewModelArgs()
            {
                DatosSeguroSalud = InputParameter?.DatosSeguroSalud
            };
            
            await _navigationService.Navigate<ContratacionSaludFirmaViewModel,ContratacionSaludFirmaViewModelArgs>(args);

        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    /// <summary>
    /// Because withdrawing the information acceptance resets the legal one, both being true implies
    /// all three documents were read before acceptance.
    /// </summary>
    private bool CanExecuteFirmarCommand()
    {
        return InformacionDispuestaAceptadas && CondicionesLegalesAceptadas;
    }

    #endregion


}
