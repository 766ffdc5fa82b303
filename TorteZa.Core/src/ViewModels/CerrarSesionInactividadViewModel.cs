using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Where the app goes when the customer has been idle too long: it tells them the session
    /// expired, logs them out and goes back to the public home.
    /// </summary>
    public class CerrarSesionInactividadViewModel : BaseViewModel
    {
        public override async Task Initialize()
        {
            await base.Initialize();
            await AwaitDisplayingExpiredMessage();
            CloseSesionExecute(true);
        }
    }
}
