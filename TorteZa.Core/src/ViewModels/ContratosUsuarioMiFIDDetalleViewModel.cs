/*
 * Drives a step in which the user must open two PDFs, accept, and then move on. Initialize fills
 * the user's NIF, name, derived surnames and today's date, then fetches the pre-signature
 * documents into a shared response field. Both view commands search that field by document title.
 * Opening each document sets a read flag, and each flag's setter re-evaluates the
 * accept-conditions command. That command toggles Aceptado only when both flags are set, and
 * Aceptado in turn enables the command that navigates to ContratosUsuarioMiFIDFirmaViewModel.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;

namespace TorteZa.Core.ViewModels
{
    public class ContratosUsuarioMiFIDDetalleViewModel : BaseWizardViewModel
    {
        /// <summary>
        /// Assigned at the end of LoadData and read by both view commands; it stays null until the
        /// document fetch has completed.
        /// </summary>
        ObtenerDocumentosPrefirmaMifidResponse response;

        public ContratosUsuarioMiFIDDetalleViewModel()
        {

        }

        /// <summary>
        /// Any exception from LoadData goes to HandleTalvotixError with true as its second
        /// argument, and IsBusy is cleared in finally either way.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText("Title");
                await LoadData();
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
        /// <summary>
        /// The user fields are set after a fixed one-second delay, and the document request runs
        /// last. If that request throws, NIF, Nombre, Apellidos and Fecha have already been filled.
        /// </summary>
        private async Task LoadData()
        {
            await Task.Delay(1000);
            NIF = App.Usuario.NIF;
            Nombre = App.Usuario.Nombre;
            // Surnames are derived by removing the first name from the full name, e.g. "Ana García
            // Ruiz" minus "Ana" gives " García Ruiz" with a leading space. Only the first
            // occurrence is removed, so text inside a surname is kept.
            var indiceNombre = string.IsNullOrEmpty(App.Usuario.Nombre) ? -1 : App.Usuario.NombreCompleto.IndexOf(App.Usuario.Nombre, StringComparison.Ordinal);
            Apellidos = indiceNombre < 0 ? App.Usuario.NombreCompleto : App.Usuario.NombreCompleto.Remove(indiceNombre, App.Usuario.Nombre.Length);
            // Uses the current culture's abbreviated month name, and any dots in the result are
            // stripped. For example, a month abbreviation "ene." becomes "ene", giving
            // day/ene/year.
            Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
            // The response comes from whatever IMiFIDManager the IoC container resolves at this
            // point; its DocumentosPrefirma list is what the view commands search.
            response = await Mvx.IoCProvider.Resolve<IMiFIDManager>().ObtenerDocumentosPrefirmaMifid();
        }

        #region Campos
        private string nif;
        public string NIF
        {
            get { return nif; }
            set { SetProperty(ref nif, value); }
        }

        private string nombre;
        public string Nombre
        {
            get { return nombre; }
            set { SetProperty(ref nombre, value); }
        }

        private string apellidos;
        public string Apellidos
        {
            get { return apellidos; }
            set { SetProperty(ref apellidos, value); }
        }

        private string fecha;
        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }

        /// <summary>
        /// Set to true only by the general-conditions command after its PDF opens. The setter
        /// re-queries AceptarCondicionesCommand after SetProperty, so the predicate already sees
        /// the new value.
        /// </summary>
        private bool condicionesLeidas;
        public bool CondicionesLeidas
        {
            get { return condicionesLeidas; }
            set
            {
                SetProperty(ref condicionesLeidas, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Set to true only by the precontractual command; like CondicionesLeidas, it re-queries
        /// AceptarCondicionesCommand so that command's enabled state follows both read flags.
        /// </summary>
        private bool precontractualLeido;
        public bool PrecontractualLeido
        {
            get { return precontractualLeido; }
            set
            {
                SetProperty(ref precontractualLeido, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Toggled by AceptarCondicionesCommand; the setter re-queries AceptarCommand, which is
        /// enabled exactly when this flag is true.
        /// </summary>
        private bool aceptado;
        public bool Aceptado
        {
            get { return aceptado; }
            set
            {
                SetProperty(ref aceptado, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Comandos
        #region Ver Información precontractual
        private IMvxAsyncCommand _verPrecontractualCommand;
        public IMvxAsyncCommand VerPrecontractualCommand =>
            _verPrecontractualCommand ?? (_verPrecontractualCommand = new MvxAsyncCommand(
                async () => { await ExecuteVerPrecontractualCommand(); },
                () => CanExecuteVerPrecontractualCommand()));

        /// <summary>
        /// Picks the first document whose Titulo equals "InformacionPrecontractual", ignoring case.
        /// The file name is built from the title, an underscore, the date in ddMMyyyy form and
        /// ".pdf". PrecontractualLeido is set only if OpenPdf returns without throwing.
        /// </summary>
        private async Task ExecuteVerPrecontractualCommand()
        {
            try
            {
                IsBusy = true;
                
                var precontractual = response.DocumentosPrefirma.Where(d => d.Titulo.Equals("InformacionPrecontractual", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                if (precontractual != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(precontractual.Documento, precontractual.Titulo + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Información precontractual");
                    PrecontractualLeido = true;
                }
                else
                {
                    // No matching document leaves PrecontractualLeido unchanged, so accepting the
                    // conditions stays disabled.
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDecription"), GetLocalizedText("ErrorTitle"), "Ok");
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
        /// Always enabled; the command itself handles a missing document with an alert.
        /// </summary>
        private bool CanExecuteVerPrecontractualCommand()
        {
            return true;
        }
        #endregion
        #region Ver Condiciones generales grupo
        private IMvxAsyncCommand _verCondicionesGeneralesCommand;
        public IMvxAsyncCommand VerCondicionesGeneralesCommand =>
            _verCondicionesGeneralesCommand ?? (_verCondicionesGeneralesCommand = new MvxAsyncCommand(
                async () => { await ExecuteVerCondicionesGeneralesCommand(); },
                () => CanExecuteVerCondicionesGeneralesCommand()));

        /// <summary>
        /// Follows the same flow as the precontractual command, but matches the title
        /// "CondicionesGenerales" and sets CondicionesLeidas.
        /// </summary>
        private async Task ExecuteVerCondicionesGeneralesCommand()
        {
            try
            {
                IsBusy = true;
                IsBusy = true;

                var condiciones = response.DocumentosPrefirma.Where(d => d.Titulo.Equals("CondicionesGenerales", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (condiciones != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(condiciones.Documento, condiciones.Titulo + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Condiciones generales");
                    CondicionesLeidas = true;
                }
                else
                {
                    // With no matching document CondicionesLeidas is not set, and the
                    // accept-conditions command stays disabled.
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDecription"), GetLocalizedText("ErrorTitle"), "Ok");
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

        private bool CanExecuteVerCondicionesGeneralesCommand()
        {
            return true;
        }
        #endregion
        #region AceptarCondiciones
        private IMvxAsyncCommand _aceptarCondicionesCommand;
        public IMvxAsyncCommand AceptarCondicionesCommand =>
            _aceptarCondicionesCommand ?? (_aceptarCondicionesCommand = new MvxAsyncCommand(
                async () => { await ExecuteAceptarCondicionesCommand(); },
                () => CanExecuteAceptarCondicionesCommand()));

        /// <summary>
        /// Flips instead of setting, so a second tap withdraws acceptance and disables
        /// AceptarCommand again.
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
        /// Both documents must have been opened without error on this screen; the order in which
        /// they were opened does not matter.
        /// </summary>
        private bool CanExecuteAceptarCondicionesCommand()
        {
            return PrecontractualLeido && CondicionesLeidas;
        }
        #endregion
        #region Aceptar
        private IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand =>
            _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(
                async () => { await ExecuteAceptarCommand(); },
                () => CanExecuteAceptarCommand()));

        /// <summary>
        /// Navigates to ContratosUsuarioMiFIDFirmaViewModel without arguments; it can run only
        /// while Aceptado is true.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                await _navigationService.Navigate<ContratosUsuarioMiFIDFirmaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return Aceptado;
        }
        #endregion
        #endregion
    }
}
