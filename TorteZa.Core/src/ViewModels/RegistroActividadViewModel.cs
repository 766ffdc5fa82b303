/*
 * Shows the user's recent digital-banking accesses as a list, newest first. Initialize marks the
 * screen busy, sets the title and loads the accesses through the user manager taken from the IoC
 * container. Each access record becomes an item with formatted date and time texts and an App or
 * Web title. A back-to-home command resets navigation to the root presentation, while back
 * navigation just closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.PerfilUsuario.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class RegistroActividadViewModelArgs : BaseViewModelArgs
    {
        public RegistroActividadViewModelArgs()
        {
        }
    }

    /// <summary>
    /// Unlike the permissions screen, this wizard step returns no result to its caller.
    /// </summary>
    public class RegistroActividadViewModel : BaseReturnableWizardViewModel<RegistroActividadViewModelArgs>
    {
        private List<AccesoBancaDigitalItemViewModel> _accesos;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;
        public override bool UsarSoloFlechaAtras => true;
        public RegistroActividadViewModel()
        {
        }


        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                await LoadAccesos();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadAccesos()
        {
            // The manager is resolved from the container on each load, not held in a field.
            var accesos = await Mvx.IoCProvider.Resolve<IUsuarioManager>().GetUltimosAccesosUsuario();

            // When the response, its list or its entries are missing, Accesos is not assigned and
            // keeps its earlier value, which is null on first load.
            if (accesos != null && accesos.Accesos != null && accesos.Accesos.Any())
            {
                var accesosBancaDigitalItems = new List<AccesoBancaDigitalItemViewModel>();
                foreach (var acceso in accesos.Accesos)
                {
                    // FechaValor keeps the raw timestamp for sorting, while Fecha and Hora are
                    // display strings. Hora uses a 24-hour clock, so 5:07 pm shows as 17:07. The
                    // "/" in the date format is the culture's date separator.
                    var accesoBancaDigitalItemViewModel = new AccesoBancaDigitalItemViewModel()
                    {
                        FechaValor = acceso.HoraAcceso,
                        FechaStr = GetLocalizedText("Fecha"),
                        HoraStr = GetLocalizedText("Hora"),
                        Fecha = acceso.HoraAcceso.ToString("dd/MM/yyyy"),
                        Hora = acceso.HoraAcceso.ToString("HH:mm"),
                        EsApp = acceso.IsMobile,
                        Titulo = acceso.IsMobile ? GetLocalizedText("App") : GetLocalizedText("Web")
                    };

                    accesosBancaDigitalItems.Add(accesoBancaDigitalItemViewModel);
                }

                // Sorting uses the timestamp rather than Fecha, because day-first strings would
                // not sort in date order.
                Accesos = accesosBancaDigitalItems.OrderByDescending(a => a.FechaValor).ToList();
            }

        }


        public List<AccesoBancaDigitalItemViewModel> Accesos
        {
            get { return _accesos; }
            set { SetProperty(ref _accesos, value); }
        }
        /// <summary>
        /// The final false disallows concurrent execution, so a second tap is ignored while the
        /// first is running; the can-execute check always passes.
        /// </summary>
        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand =>
            _volverAInicioCommand ??
            (_volverAInicioCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteVolverAInicioCommand();
            }, () => CanExecuteVolverAInicioCommand(), false));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }


        /// <summary>
        /// Back navigation only closes this view model, unlike the home command, which resets to
        /// the root.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
