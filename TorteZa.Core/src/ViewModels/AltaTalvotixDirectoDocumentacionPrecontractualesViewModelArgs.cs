namespace TorteZa.Core.ViewModels;

/// <summary>
/// ViewModelArgs para el ViewModel de Pantalla @*<AntesDePersonalizar>*@Documentos Precontractuales@*</AntesDePersonalizar>*@
/// </summary>
public class AltaTalvotixDirectoDocumentacionPrecontractualesViewModelArgs : BaseViewModelArgs
{
}
