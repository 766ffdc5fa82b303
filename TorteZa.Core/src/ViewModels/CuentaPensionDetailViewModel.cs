using TorteZa.Core.JaltatixManagers;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail of a pension plan account, opened from the pension accounts' carousel. The
    /// operations menu starts its operations from the account shown here. The account's name,
    /// number and balance are shown as passed; the opening date, disposal conditions and mailing
    /// window come from the service, as the employment plan account's detail does.
    /// </summary>
    public class CuentaPensionDetailViewModel : BaseViewModel<CuentaPensionDetailViewModelArgs>
    {
        private string _fechaApertura;
        private string _condiciones;
        private string _envioCorreo;

        /// <summary>Number of the account shown; null until the screen has its argument.</summary>
        public string NumeroCuenta => InputParameter?.Cuenta?.Numero;

        public CuentasPlanPensionesItemViewModel Cuenta => InputParameter?.Cuenta;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetDetalleCuentaPlanes(NumeroCuenta);
                FechaApertura = response.FechaApertura.ToString("dd/MM/yyyy");
                Condiciones = response.CondicionesDisposicion;
                // One line per line of the mailing window; none leaves it null.
                EnvioCorreo = response.VentanaCorrespondencia?.Any() == true
                    ? string.Concat(response.VentanaCorrespondencia.Select(v => $"{v.VentanaCorrespondencia}\n"))
                    : null;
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

        public string FechaApertura
        {
            get => _fechaApertura;
            set => SetProperty(ref _fechaApertura, value);
        }

        public string Condiciones
        {
            get => _condiciones;
            set => SetProperty(ref _condiciones, value);
        }

        public string EnvioCorreo
        {
            get => _envioCorreo;
            set => SetProperty(ref _envioCorreo, value);
        }
    }
}
