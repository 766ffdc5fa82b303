/*
 * Shows the current user's Bizum personal data. Most fields are copied from the cached Bizum
 * profile, and a user-data service call then adds the postal address. That call also supplies the
 * email, but only when the profile had none. If the service call fails, the exception is swallowed
 * and the profile values stay on screen. Back and cancel close this view instead of going to the
 * root.
 */
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Presenters;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumMisDatosViewModelArgs : BaseViewModelArgs
    {
    }

    public class BizumMisDatosViewModel : BaseReturnableWizardViewModel<BizumMisDatosViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint
        {
            get
            {
                return true;
            }
        }

        public override bool UsarAspaParaCancelar => true;
        public override bool UsarSoloFlechaAtras => false;    

        public BizumMisDatosViewModel() : base()
        {
            
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Concatenation treats a null part as empty, so first name X with last names Y
                // shows "X Y", and a missing last name leaves a trailing space.
                NombreApellidos = App.Usuario.PerfilBizum.Nombre + " " + App.Usuario.PerfilBizum.Apellidos;
                DNI = App.Usuario.PerfilBizum.Dni;
                Email = App.Usuario.PerfilBizum.Email;
                Movil = App.Usuario.PerfilBizum.Movil;
                Alias = App.Usuario.PerfilBizum.Nick;
                // Null when the profile has no account.
                CuentaBancaria = App.Usuario.PerfilBizum.CuentaUsuario?.Iban;                

                // This inner try keeps a service failure from reaching HandleTalvotixError: the
                // exception is dropped and the screen keeps the profile data, with no address.
                try
                {
                    var _operativaBizummManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                    var response = await _operativaBizummManager.GetDatosUsuario();
                    Direccion = response?.DatosContacto?.Direccion;

                    // The profile email takes priority; the service email is used only when the
                    // profile's email is null or empty.
                    if (string.IsNullOrEmpty(Email))
                    {
                        Email = response?.DatosContacto?.Email;
                    }
                }
                catch (Exception)
                {                    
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

        private string _NombreApellidos;
        public string NombreApellidos
        {
            get { return _NombreApellidos; }
            set
            {
                SetProperty(ref _NombreApellidos, value);
            }
        }

        private string _DNI;
        public string DNI
        {
            get { return _DNI; }
            set
            {
                SetProperty(ref _DNI, value);
            }
        }

        private string _Email;
        public string Email
        {
            get { return _Email; }
            set
            {
                SetProperty(ref _Email, value);
            }
        }

        private string _Movil;
        public string Movil
        {
            get { return _Movil; }
            set
            {
                SetProperty(ref _Movil, value);
            }
        }

        private string _Alias;
        public string Alias
        {
            get { return _Alias; }
            set
            {
                SetProperty(ref _Alias, value);
            }
        }

        private string _CuentaBancaria;
        public string CuentaBancaria
        {
            get { return _CuentaBancaria; }
            set
            {
                SetProperty(ref _CuentaBancaria, value);
            }
        }

        private string _Direccion;
        public string Direccion
        {
            get { return _Direccion; }
            set
            {
                SetProperty(ref _Direccion, value);
            }
        }

        /// <summary>
        /// Both exits close only this view, returning to the screen that opened it.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.Close(this);
        }

        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }    
}
