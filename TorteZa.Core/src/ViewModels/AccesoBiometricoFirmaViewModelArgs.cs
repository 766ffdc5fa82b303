/*
 * Navigation arguments that add an IUserManager to the base view model arguments.
 */
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    public class AccesoBiometricoFirmaViewModelArgs : BaseViewModelArgs
    {
        public IUserManager UserManager { get; set; }
    }
}
