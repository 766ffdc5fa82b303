/*
 * Entry screen of the medical directory. Initialize first checks that the insurances returned by
 * the seguros manager include one of type Salud; if not, it shows an alert and closes itself.
 * Otherwise it loads the image and the available cuadros, and enables the health or dental option
 * depending on which ids are present. The health option passes the cuadro described as INTEGRAL to
 * the selector screen; the dental option opens the dental welcome screen without arguments.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoWelcomeViewModel : BaseWizardViewModel<CuadroMedicoWelcomeViewModelArgs>
    {
        private readonly ISegurosManager _segurosManager;
        private readonly ICuadroMedicoManager _cuadroMedicoManager;
        /// <summary>
        /// Filled in Initialize and read later by the health command; it stays null if loading
        /// failed before ObtenerCuadros returned.
        /// </summary>
        private IEnumerable<CuadroMedico> cuadros;

        public CuadroMedicoWelcomeViewModel(ISegurosManager segurosManager, ICuadroMedicoManager cuadroMedicoManager)
        {
            _segurosManager = segurosManager;
            _cuadroMedicoManager = cuadroMedicoManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            bool haySeguroSalud = false;

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                var segurosVigentes = await _segurosManager.GetSegurosRiesgoCyvelin();

                haySeguroSalud = segurosVigentes.Any(s => s.TipoSeguro == TipoSeguro.Salud);

                // With no health insurance the alert is awaited before Close, and the return skips
                // loading the image and cuadros.
                if (!haySeguroSalud)
                {
                    await _navigationService.ShowAlertDialogAsync(
                        GetLocalizedText("NoHaySegurosActivos"),
                        Title,
                        GetLocalizedSharedText("Aceptar"));

                    await _navigationService.Close(this);
                    return;
                }

                RutaImagen = await ObtenerImagen("cuadromedicowelcome");
                
                cuadros = await _cuadroMedicoManager.ObtenerCuadros();

                // A button is enabled only when a cuadro with the matching id exists: id 1 for the
                // health option and id 6 for the dental one.
                TieneAsistenciaSanitaria = cuadros.Any(c => c.Id == 1);
                TieneAsistenciaDental = cuadros.Any(c => c.Id == 6);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // IsBusy ends false only once a health insurance was found; on the closing path,
                // or when an error occurs before that check, it stays true.
                IsBusy = !haySeguroSalud;
            }
        }

        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        private bool _tieneAsistenciaSanitaria;
        public bool TieneAsistenciaSanitaria
        {
            get => _tieneAsistenciaSanitaria;
            set
            {
                SetProperty(ref _tieneAsistenciaSanitaria, value);
                // Setting the flag re-evaluates CanExecute at once, so the bound button updates as
                // soon as Initialize assigns the value.
                AsistenciaSanitariaCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _asistenciaSanitariaCommand;
        public IMvxAsyncCommand AsistenciaSanitariaCommand => _asistenciaSanitariaCommand ??= new MvxAsyncCommand(async () => { await ExecuteAsistenciaSanitariaCommand(); }, () => CanExecuteAsistenciaSanitariaCommand());
        private async Task ExecuteAsistenciaSanitariaCommand()
        {
            try
            {
                // If no cuadro has Descripcion "INTEGRAL" this yields null and the selector still
                // opens with a null CuadroMedico; if cuadros is null, FirstOrDefault throws and
                // the error handler runs instead.
                var cuadro = cuadros.FirstOrDefault(c => c.Descripcion == "INTEGRAL");
                var argumentos = new CuadroMedicoSanitariaSelectorViewModelArgs { CuadroMedico = cuadro, Flat = InputParameter?.Flat };

                await _navigationService.Navigate<CuadroMedicoSanitariaSelectorViewModel, CuadroMedicoSanitariaSelectorViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAsistenciaSanitariaCommand() => TieneAsistenciaSanitaria;

        private bool _tieneAsistenciaDental;
        public bool TieneAsistenciaDental
        {
            get => _tieneAsistenciaDental;
            set
            {
                SetProperty(ref _tieneAsistenciaDental, value);
                AsistenciaDentalCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _asistenciaDentalCommand;
        public IMvxAsyncCommand AsistenciaDentalCommand => _asistenciaDentalCommand ??= new MvxAsyncCommand(async () => { await ExecuteAsistenciaDentalCommand(); }, () => CanExecuteAsistenciaDentalCommand());
        private async Task ExecuteAsistenciaDentalCommand()
        {
            try
            {
                // The dental flow takes no arguments, so Flat is not forwarded here.
                await _navigationService.Navigate<CuadroDentalWelcomeViewModel>();
           }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAsistenciaDentalCommand() => TieneAsistenciaDental;
    }

    /// <summary>
    /// Carries only what BaseViewModelArgs defines, such as Flat.
    /// </summary>
    public class CuadroMedicoWelcomeViewModelArgs : BaseViewModelArgs
    {
    }
}
