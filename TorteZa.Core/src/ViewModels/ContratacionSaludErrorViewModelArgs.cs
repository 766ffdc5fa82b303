/*
 * Argument type for the error step with no members of its own.
 */
namespace TorteZa.Core.ViewModels;

public class ContratacionSaludErrorViewModelArgs : BaseViewModelArgs
{
    #region Constructors

    public ContratacionSaludErrorViewModelArgs()
    {

    }
    #endregion Constructors

}
