/*
 * Shows the details of one selected insurance and offers two commands: opening its contractual
 * document as a PDF and renaming its alias. Initialize must run first, because it copies the
 * selected item from the input arguments into SeguroSeleccionado, and both commands read that
 * property without a null check. Each command sets IsBusy while it works and clears it in finally.
 * Any exception goes to HandleTalvotixError along with the same error URL constant.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TipoSeguro = TorteZa.Core.Models.TipoSeguro;

namespace TorteZa.Core.ViewModels;

public class SeguroDetailViewModelArgs 
{
    public SeguroListItemViewModel? SeguroSeleccionado { get; set; }
}

public class SeguroDetailViewModel : BaseViewModel<SeguroDetailViewModelArgs>
{
    /// <summary>
    /// Error URL passed to every HandleTalvotixError call in this class.
    /// </summary>
    private const string UrlAlertaError = "https://www.bank.example/forms/informacion";

    private readonly ISegurosManager _segurosManager;
    private readonly IDocumentManager _documentManager;
    private SeguroListItemViewModel _seguroSeleccionado;
    private IMvxAsyncCommand _verInformacionContractualCommand;
    private IMvxAsyncCommand _renombrarCommand;
    private bool _VerInformacionContractualVisible;
    public SeguroDetailViewModel()
    {
        _segurosManager = Mvx.IoCProvider.Resolve<ISegurosManager>();
        _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
    }
    
    /// <summary>
    /// Fails early with an ArgumentException when no arguments were passed. The catch hands it to
    /// HandleTalvotixError with true as the second argument, whereas the commands pass false, and
    /// SeguroSeleccionado then stays unset.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            if (InputParameter == null)
            {
                throw new ArgumentException("Es necesario seleccionar un producto");
            }

            this.SeguroSeleccionado = InputParameter.SeguroSeleccionado;
            this.VerInformacionContractualVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true, "Client Operation", "", -1, UrlAlertaError);
        }
        finally
        {
            IsBusy = false;
        }
    }
    
    public SeguroListItemViewModel SeguroSeleccionado
    {
        get => _seguroSeleccionado; 
        set => SetProperty(ref _seguroSeleccionado, value);
    }
    
    public IMvxAsyncCommand VerInformacionContractualCommand
    {
        // Created on first read and cached, so later reads return the same command instance.
        get => _verInformacionContractualCommand ?? (_verInformacionContractualCommand = new MvxAsyncCommand(async () => await ExecuteVerInformacionContractualCommand()));
    }
    
    private async Task ExecuteVerInformacionContractualCommand()
    {
        try
        {   
            IsBusy = true;
            
            byte[] pdf;

            // Items flagged EsSeguroCyvelin get a service-unavailable alert and return before any
            // PDF is requested; finally still clears IsBusy.
            if (SeguroSeleccionado.EsSeguroCyvelin)
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"), this.GetLocalizedSharedText("ErrorTitle"));
                return;
            }
            else 
            {
                // Other items need two calls in order: the saved form state for the insurance
                // number supplies the CaseId, which then fetches the health questionnaire document
                // bytes.
                ISegurosVidaManager segurosVidaManager = Mvx.IoCProvider.Resolve<ISegurosVidaManager>();
                ComprobarEstadoFormularioResponse enCurso = await segurosVidaManager.CheckFormularioGuardado(SeguroSeleccionado.Numero);
                pdf = (await segurosVidaManager.GetDocumentoCuestionarioSalud(enCurso.CaseId)).Documento;
            }
            
            // The file name embeds today's date as day, month and four-digit year with no
            // separators.
            await _documentManager.OpenPdf(pdf, $"Condiciones-seguro_{DateTime.Now.ToString("ddMMyyyy")}.pdf", 
                GetLocalizedText("TituloDocumento"));
        }
        catch(Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, UrlAlertaError);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Maps the insurance type to a Ramo name, so Hogar gives "RH" and Auto gives "M". Any other
    /// type returns the TipoSeguro.OTROS name instead.
    /// </summary>
    private string GetRamo()
    {
        switch (SeguroSeleccionado.TipoSeguro)
        {
            case TipoSeguro.Hogar:
                return Ramo.RH.ToString();
            case TipoSeguro.Decesos:
                return Ramo.SD.ToString();
            case TipoSeguro.Auto:
                return Ramo.M.ToString();
            case TipoSeguro.Vida:
                return Ramo.V.ToString();
            default:
                return TipoSeguro.OTROS.ToString();
        }
    }
    
    public IMvxAsyncCommand RenombrarCommand
    {
        get => _renombrarCommand ?? (_renombrarCommand = new MvxAsyncCommand(async () => await ExecuteRenombrarCommand()));
    }
    
    private async Task ExecuteRenombrarCommand()
    {
        try
        {
            var args = await _navigationService.ShowCustomPromptEditarAliasDialogAsync(titulo: "Editar alias", mensaje: null, okText: "GUARDAR", cancelText: "CANCELAR", HintTextoInput: "Alias", TextoInput: SeguroSeleccionado.Nombre);
            // Nothing is sent when the prompt is cancelled or the alias is left unchanged; IsBusy
            // is raised only after both checks pass.
            if (args.Ok)
            {
                if (args.TextoInput != SeguroSeleccionado.Nombre)
                {
                    IsBusy = true;

                    CambiarAliasProductoRequest request = new()
                    {
                        NumeroOrden = 0,
                        NumeroProducto = SeguroSeleccionado.Numero,
                        NuevoAlias = args.TextoInput,
                        ClaseCuenta = ClaseProducto.Seguro,
                    };

                    // The alias change must complete before the presentation is reset to the root
                    // view; if it throws, no navigation happens.
                    await Mvx.IoCProvider.Resolve<IPerfiladoManager>().CambiarAliasProducto(request);

                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, UrlAlertaError);
        }
        finally
        {
            IsBusy = false;
        }
    }
    
    public bool VerInformacionContractualVisible
    {
        get => _VerInformacionContractualVisible;
        set => SetProperty(ref _VerInformacionContractualVisible, value);
    }
}
