/*
 * Loads the user's contract documents through IMisContratosManager and exposes four of them as
 * DocumentoTalvotixDirecto, DocumentoSoloConsultas, Alertas and Especialistas, which drive the
 * screen. Initialize sets SoloConsultas and then calls LoadContratos. LoadContratos fills blank
 * titles and decides, by login type, which of the four properties stay null. Each property setter
 * re-raises can-execute on its command, so the buttons follow the loaded data. The two document
 * commands open a PDF through IDocumentManager, while the alerts and specialists commands wrap
 * their entry in a one-item list and navigate to ContratosUsuarioDocumentosViewModel.
 */
using TorteZa.Core.Managers;
using ContratoDocumento = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos.ContratoDocumento;
using ContratoDocumentoModel = TorteZa.Core.Models.ContratoDocumento;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Common;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class ContratosUsuarioViewModel : BaseWizardViewModel<ContratosUsuarioViewModelArgs>
{
    private readonly IMisContratosManager _misContratosManager;
    private readonly IDocumentManager _documentManager;

    public ContratosUsuarioViewModel(
        IDocumentManager documentManager,
        IMisContratosManager misContratosManager)
    {
        _misContratosManager = misContratosManager;
        _documentManager = documentManager;
    }

    /// <summary>
    /// IsBusy covers the whole load. Any failure from the manager or from the title handling goes
    /// to HandleTalvotixError with true as its second argument, where the command handlers below
    /// pass false.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // Users logged in as type U are read-only; this flag must be set before LoadContratos,
            // which reads it to drop DocumentoTalvotixDirecto.
            SoloConsultas = App.Usuario!.TipoUsuario == TipoDeLogin.ParticularSoloConsulta;
            await LoadContratos();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Fetches every document in one call. When the response is null nothing is assigned, so every
    /// property keeps its previous value, which is null on the first load. Titles are normalised
    /// before the visibility rules run, so every kept entry has label text and a title that
    /// ConvertirTituloEnFilename can work on.
    /// </summary>
    private async Task LoadContratos()
    {
        var response = await _misContratosManager.ObtenerContratosDocumentos();
        if (response != null)
        {
            // A null or empty title becomes the localized SinTitulo text, which the file name
            // builder later relies on.
            response.DocumentoTalvotixDirecto.Titulo = string.IsNullOrEmpty(response.DocumentoTalvotixDirecto.Titulo) ? GetLocalizedText("SinTitulo") : response.DocumentoTalvotixDirecto.Titulo;
            // Non-empty titles here also have each period followed by a line break flattened to a
            // period and a space, e.g. "Condiciones.\nGenerales" becomes "Condiciones. Generales".
            response.DocumentoSoloConsultas.Titulo = string.IsNullOrEmpty(response.DocumentoSoloConsultas.Titulo) ? GetLocalizedText("SinTitulo") : response.DocumentoSoloConsultas.Titulo?.Replace(".\n", ". ");
            if (response.Alertas != null)
            {
                response.Alertas.Titulo = string.IsNullOrEmpty(response.Alertas.Titulo) ? GetLocalizedText("SinTitulo") : response.Alertas.Titulo;
            }
            if (response.Especialistas != null)
            {
                response.Especialistas.Titulo = string.IsNullOrEmpty(response.Especialistas.Titulo) ? GetLocalizedText("SinTitulo") : response.Especialistas.Titulo;
            }

            // Familias users never see the direct, read-only or alert documents; only the
            // specialists document stays, and only for users who are not EsMenorFamilia.
            if (App.Usuario!.TipoUsuario != TipoDeLogin.Familias)
            {
                // Set to null when there is no URI or when SoloConsultas is set, so read-only
                // users never get this command enabled.
                DocumentoTalvotixDirecto = (string.IsNullOrEmpty(response.DocumentoTalvotixDirecto.URI) || SoloConsultas) ? null : response.DocumentoTalvotixDirecto;
                // Kept for every non-Familias user, read-only ones included, as long as it has a
                // URI.
                DocumentoSoloConsultas = (string.IsNullOrEmpty(response.DocumentoSoloConsultas.URI)) ? null : response.DocumentoSoloConsultas;
                // Alertas and Especialistas are kept only when their Documento payload exists;
                // their setters then also compute the matching visibility flags.
                Alertas = response.Alertas?.Documento == null ? null : response.Alertas;
                Especialistas = response.Especialistas?.Documento == null ? null : response.Especialistas;
            }
            else
            {
                DocumentoTalvotixDirecto = null;
                DocumentoSoloConsultas = null;
                Alertas = null;
                // For Familias users the specialists entry needs both a Documento and a user who
                // is not EsMenorFamilia; e.g. with EsMenorFamilia true it is null whatever the
                // response holds.
                Especialistas = !App.Usuario.EsMenorFamilia && response.Especialistas?.Documento != null ? response.Especialistas : null;
            }
        }
    }

    /// <summary>
    /// Turns spaces and slashes into hyphens, strips the acute accent from vowels only, and appends
    /// the extension; e.g. "Contrato Cuenta/Ahorro Básico" with "pdf" gives
    /// "Contrato-Cuenta-Ahorro-Basico.pdf". Other characters such as ñ or ü pass through unchanged,
    /// and a null title throws.
    /// </summary>
    private string ConvertirTituloEnFilename(string titulo, string extension)
    {
        return titulo.Replace(" ", "-").Replace("/", "-").Replace("á", "a").Replace("é", "e")
                        .Replace("í", "i").Replace("ó", "o").Replace("ú", "u")
                        .Replace("Á", "A").Replace("É", "E")
                        .Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U") + "." + extension;
    }

    private bool _SoloConsultas;
    /// <summary>
    /// Set once in Initialize from the login type and read by LoadContratos; it raises change
    /// notification, so the view can bind to it.
    /// </summary>
    public bool SoloConsultas
    {
        get
        {
            return _SoloConsultas;
        }
        set
        {
            SetProperty(ref _SoloConsultas, value);
        }
    }

    private ContratoDocumento _documentoTalvotixDirecto;
    /// <summary>
    /// The setter is private, so only LoadContratos changes it; reading the command getter here
    /// also creates the command on the first assignment.
    /// </summary>
    public ContratoDocumento DocumentoTalvotixDirecto
    {
        get => _documentoTalvotixDirecto;
        private set
        {
            SetProperty(ref _documentoTalvotixDirecto, value);
            // Re-evaluates CanExecuteAbrirDocumentoIBDirectoCommand so the bound control enables
            // or disables as the document appears or is cleared.
            AbrirDocumentoIBDirectoCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Opens the document as a PDF named from the current date and the title, with the document's
    /// own title as the viewer title, and uses IsBusyDocumento rather than IsBusy to mark the wait.
    /// When the URI is empty it shows a NoDisponeContrato alert formatted with the title instead.
    /// </summary>
    private async Task ExecuteAbrirDocumentoIBDirectoCommand()
    {
        try
        {
            IsBusyDocumento = true;
            var fileName = ConvertirTituloEnFilename(DocumentoTalvotixDirecto.Titulo, "pdf");
            if (!string.IsNullOrEmpty(DocumentoTalvotixDirecto.URI))
            {

                // The prefix is DateTime.Now in ddMMyyyy form (two-digit day, two-digit month,
                // four-digit year, no separators), joined to the file name with an underscore.
                await _documentManager.OpenPdf(
                    DocumentoTalvotixDirecto.URI,
                    DateTime.Now.ToString("ddMMyyyy") + "_" + fileName,
                    DocumentoTalvotixDirecto.Titulo);
            }
            else
            {
                var alertText = string.Format(GetLocalizedText("NoDisponeContrato"), DocumentoTalvotixDirecto.Titulo);
                await _navigationService.ShowAlertDialogAsync(
                   alertText,
                   GetLocalizedText("TituloNoDisponeDocumento")
                   );
            }

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteAbrirDocumentoIBDirectoCommand()
    {
        return DocumentoTalvotixDirecto != null;
    }

    private IMvxAsyncCommand _abrirDocumentoIBDirectoCommand;
    /// <summary>
    /// Created lazily on the first get and then reused, so RaiseCanExecuteChanged from the setter
    /// always reaches the same instance the view is bound to.
    /// </summary>
    public IMvxAsyncCommand AbrirDocumentoIBDirectoCommand
    {
        get
        {
            _abrirDocumentoIBDirectoCommand = _abrirDocumentoIBDirectoCommand ?? new MvxAsyncCommand(async () =>
            {
                await ExecuteAbrirDocumentoIBDirectoCommand();
            },
            () => CanExecuteAbrirDocumentoIBDirectoCommand());
            return _abrirDocumentoIBDirectoCommand;
        }
    }


    private ContratoDocumento _documentoSoloConsultas;
    public ContratoDocumento DocumentoSoloConsultas
    {
        get => _documentoSoloConsultas;
        private set
        {
            SetProperty(ref _documentoSoloConsultas, value);
            AbrirDocumentoSoloConsultasCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Same flow as the IB directo command, except that the viewer title is the localized
    /// CondicionesSoloConsultas text rather than the document's own title.
    /// </summary>
    private async Task ExecuteAbrirDocumentoSoloConsultasCommand()
    {
        try
        {
            IsBusyDocumento = true;

            var fileName = ConvertirTituloEnFilename(DocumentoSoloConsultas.Titulo, "pdf");
            if (!string.IsNullOrEmpty(DocumentoSoloConsultas.URI))
            {
                await _documentManager.OpenPdf(
                    DocumentoSoloConsultas.URI,
                    DateTime.Now.ToString("ddMMyyyy") + "_" + fileName,
                    GetLocalizedText("CondicionesSoloConsultas"));
            }
            else
            {
                var alertText = string.Format(GetLocalizedText("NoDisponeContrato"), DocumentoSoloConsultas.Titulo);
                await _navigationService.ShowAlertDialogAsync(
                   alertText,
                   GetLocalizedText("TituloNoDisponeDocumento")
                   );
            }

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteAbrirDocumentoSoloConsultasCommand()
    {
        return DocumentoSoloConsultas != null;
    }

    private IMvxAsyncCommand _abrirDocumentoSoloConsultasCommand;
    public IMvxAsyncCommand AbrirDocumentoSoloConsultasCommand
    {
        get
        {
            _abrirDocumentoSoloConsultasCommand = _abrirDocumentoSoloConsultasCommand ?? new MvxAsyncCommand(async () =>
            {
                await ExecuteAbrirDocumentoSoloConsultasCommand();
            },
            () => CanExecuteAbrirDocumentoSoloConsultasCommand());
            return _abrirDocumentoSoloConsultasCommand;
        }
    }

    private ContratoDocumento _alertas;
    /// <summary>
    /// Assigning Alertas also recomputes AlertasVisible, which needs a Documento and a login type
    /// other than ParticularSoloConsulta; e.g. a ParticularSoloConsulta user with a valid alerts
    /// document still gets AlertasVisible false.
    /// </summary>
    public ContratoDocumento Alertas
    {
        get => _alertas;
        private set
        {
            SetProperty(ref _alertas, value);
            AlertasVisible = value != null && value.Documento != null && App.Usuario!.TipoUsuario != TipoDeLogin.ParticularSoloConsulta;
        }
    }

    private bool _alertasVisible;
    public bool AlertasVisible
    {
        get
        {
            return _alertasVisible;
        }
        private set
        {
            SetProperty(ref _alertasVisible, value);
            // Every visibility change re-raises can-execute for NavegarAlertasCommand, so each
            // assignment to Alertas flows through to the command state.
            NavegarAlertasCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Copies every field of Alertas from the contract type into the app's ContratoDocumento model,
    /// then passes it as a one-item list with the localized Alertas header to
    /// ContratosUsuarioDocumentosViewModel. Alertas is dereferenced directly, which relies on it
    /// being non-null whenever AlertasVisible is true.
    /// </summary>
    private async Task ExecuteNavegarAlertasCommand()
    {
        try
        {
            IsBusy = true;

            IEnumerable<ContratoDocumentoModel> listado = new List<ContratoDocumentoModel>()
            {
                new ContratoDocumentoModel()
                {
                    Categoria = Alertas.Categoria,
                    URI = Alertas.URI,
                    IdHistorico = Alertas.IdHistorico,
                    Titulo = Alertas.Titulo,
                    Fecha = Alertas.Fecha,
                    Estado = Alertas.Estado,
                    Documento = Alertas.Documento
                }
            };

            var args = new ContratosUsuarioDocumentosViewModelArgs
            {
                ListadoDocumentos = listado,
                Cabecera = GetLocalizedText("Alertas")
            };

            if (args.ListadoDocumentos != null || args.ListadoDocumentos.Any())
            {
                await _navigationService.Navigate<ContratosUsuarioDocumentosViewModel, ContratosUsuarioDocumentosViewModelArgs>(args);
            }
            else
            {
                var alertText = string.Format(GetLocalizedText("NoDisponeDocumentoMifid"), args.Cabecera);
                await _navigationService.ShowAlertDialogAsync(
                   alertText,
                   GetLocalizedText("TituloNoDisponeDocumento")
                   );
            }

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteNavegarAlertasCommand()
    {
        return AlertasVisible;
    }

    private IMvxAsyncCommand _navegarAlertasCommand;
    public IMvxAsyncCommand NavegarAlertasCommand
    {
        get
        {
            _navegarAlertasCommand = _navegarAlertasCommand ?? new MvxAsyncCommand(async () =>
            {
                await ExecuteNavegarAlertasCommand();
            },
            () => CanExecuteNavegarAlertasCommand());
            return _navegarAlertasCommand;
        }
    }

    private ContratoDocumento _especialistas;
    /// <summary>
    /// Mirrors Alertas: each assignment recomputes EspecialistasVisible with the same Documento and
    /// login-type test.
    /// </summary>
    public ContratoDocumento Especialistas
    {
        get => _especialistas;
        private set
        {
            SetProperty(ref _especialistas, value);
            EspecialistasVisible = value != null && value.Documento != null && App.Usuario!.TipoUsuario != TipoDeLogin.ParticularSoloConsulta;
        }
    }

    private bool _especialistasVisible;
    public bool EspecialistasVisible
    {
        get
        {
            return _especialistasVisible;
        }
        private set
        {
            SetProperty(ref _especialistasVisible, value);
            NavegarEspecialistasCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Same copy-and-navigate flow as the alerts command, using the localized EspecialistaValores
    /// header.
    /// </summary>
    private async Task ExecuteNavegarEspecialistasCommand()
    {
        try
        {
            IsBusy = true;

            IEnumerable<ContratoDocumentoModel> listado = new List<ContratoDocumentoModel>()
            {
                new ContratoDocumentoModel()
                {
                    Categoria = Especialistas.Categoria,
                    URI = Especialistas.URI,
                    IdHistorico = Especialistas.IdHistorico,
                    Titulo = Especialistas.Titulo,
                    Fecha = Especialistas.Fecha,
                    Estado = Especialistas.Estado,
                    Documento = Especialistas.Documento
                }
            };

            var args = new ContratosUsuarioDocumentosViewModelArgs
            {
                ListadoDocumentos = listado,
                Cabecera = GetLocalizedText("EspecialistaValores")
            };

            if (args.ListadoDocumentos != null || args.ListadoDocumentos.Any())
            {
                await _navigationService.Navigate<ContratosUsuarioDocumentosViewModel, ContratosUsuarioDocumentosViewModelArgs>(args);
            }
            else
            {
                var alertText = string.Format(GetLocalizedText("NoDisponeDocumentoMifid"), args.Cabecera);
                await _navigationService.ShowAlertDialogAsync(
                   alertText,
                   GetLocalizedText("TituloNoDisponeDocumento")
                   );
            }

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteNavegarEspecialistasCommand()
    {
        return EspecialistasVisible;
    }

    private IMvxAsyncCommand _navegarEspecialistasCommand;
    public IMvxAsyncCommand NavegarEspecialistasCommand
    {
        get
        {
            _navegarEspecialistasCommand = _navegarEspecialistasCommand ?? new MvxAsyncCommand(async () =>
            {
                await ExecuteNavegarEspecialistasCommand();
            },
            () => CanExecuteNavegarEspecialistasCommand());
            return _navegarEspecialistasCommand;
        }
    }


    private IMvxAsyncCommand _navegarOtrosDocumentosCommand;
    /// <summary>
    /// Unlike the other commands, this one can always execute and does not depend on any loaded
    /// document.
    /// </summary>
    public IMvxAsyncCommand NavegarOtrosDocumentosCommand
    {
        get
        {
            _navegarOtrosDocumentosCommand = _navegarOtrosDocumentosCommand ?? new MvxAsyncCommand(async () =>
            {
                await ExecuteNavegarOtrosDocumentosCommand();
            },
            () => CanExecuteNavegarOtrosDocumentosCommand());
            return _navegarOtrosDocumentosCommand;
        }
    }

    /// <summary>
    /// Navigates with a new, empty ContratosUsuarioOtrosDocumentosViewModelArgs, so the target
    /// screen receives no data from this one.
    /// </summary>
    private async Task ExecuteNavegarOtrosDocumentosCommand()
    {
        try
        {
            IsBusy = true;
            var args = new ContratosUsuarioOtrosDocumentosViewModelArgs();

            await _navigationService.Navigate<ContratosUsuarioOtrosDocumentosViewModel, ContratosUsuarioOtrosDocumentosViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteNavegarOtrosDocumentosCommand()
    {
        return true;
    }

    /// <summary>
    /// Back navigation simply closes this view model.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this);
    }
}
