/*
 * Lists the user's registered devices and decides whether a device can be added or removed.
 * Initialize loads the devices from the manager and turns each into a row view model. It then asks
 * whether the current device is registered and what the device limit is. Adding is enabled only
 * when the current device is not registered and the count is below that limit. The raw manager
 * results, the registration flag and an analytics Flat are kept in fields. The delete command uses
 * them to find the original device behind a row and to forward the process origin.
 */
using Fido2Xamarin.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosListadoViewModel : BaseViewModel
    {
        private readonly IDeviceInfoService _deviceInfoService;
        private readonly IControlDispositivosManager _controlDispositivosManager;

        public GestionDispositivosListadoViewModel()
        {
            _deviceInfoService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            _controlDispositivosManager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();
        }

        /// <summary>
        /// Created in Initialize. It is passed to the delete screen and read by RegistrarInicio.
        /// </summary>
        private PropiedadesFlat flat;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                flat = new PropiedadesFlat
                {
                    ProcessOrigin = "perfil usuario"
                };

                // Must run before the PuedeAnadir calculation, which reads Dispositivos.Count.
                await LoadDispositivos();

                estaRegistrado = await _controlDispositivosManager.EsDispositivoActualRegistrado();

                var limiteDispositivos = await _controlDispositivosManager.GetLimiteDispositivos();

                // For example, an unregistered device with 2 devices and a limit of 3 gives true.
                // A registered device gives false whatever the count.
                PuedeAnadir = !estaRegistrado && Dispositivos.Count < limiteDispositivos;

                RegistrarInicio();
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
        /// Stays false until Initialize gets the answer from the manager. The delete command reads
        /// it to choose its path.
        /// </summary>
        bool estaRegistrado;
        /// <summary>
        /// Kept so that the delete command can recover the original Device for a row by comparing
        /// device ids as strings.
        /// </summary>
        IEnumerable<Device?>? dispositivosResult;

        /// <summary>
        /// A null result leaves an empty list, so Dispositivos becomes empty rather than null. The
        /// last-use text is shown as day, abbreviated month, year and time, with every dot removed
        /// from the formatted text.
        /// </summary>
        private async Task LoadDispositivos()
        {
            dispositivosResult = await _controlDispositivosManager.DispositivosRegistrados();

            var list = new List<GestionDispositivosListItemViewModel>();

            if(dispositivosResult != null)
            {
                foreach (var item in dispositivosResult)
                {
                    var dispositivo = new GestionDispositivosListItemViewModel
                    {
                        IdDispositivo = item.deviceId.ToString(),
                        NombreDispositivo = item.deviceName,
                        EsTablet = item.deviceType == 2,
                        EsDispositivoActivo = item.isAsociated,
                        EliminarCommand = EliminarDispositivoCommand,
                    };

                    // DateTime.TryParse uses the current culture; text it cannot read leaves the
                    // last-use line empty instead of aborting the whole list load.
                    if (DateTime.TryParse(item.lastUse, out var utltiUso))
                        dispositivo.UltimoUso = string.Format(GetLocalizedText("UltimoAcceso"), utltiUso.ToString("dd/MMM/yyyy, HH:mm").Replace(".", ""));
                    // Every row receives the same EliminarDispositivoCommand instance.
                    list.Add(dispositivo);
                }
            }
            
            // Assigning through the property also raises the HayDispositivos notification.
            Dispositivos = list.ToList();
        }

        private IList<GestionDispositivosListItemViewModel>? _dispositivos;

        public IList<GestionDispositivosListItemViewModel>? Dispositivos
        {
            get => _dispositivos;
            set
            {
                SetProperty(ref _dispositivos, value);
                // HayDispositivos has no backing field, so its change must be announced whenever
                // the list is replaced.
                RaisePropertyChanged(nameof(HayDispositivos));
            }
        }

        public bool HayDispositivos
        {
            // False for both a null list and an empty one.
            get => Dispositivos is not null && Dispositivos.Any();
        }

        private bool _puedeAnadir;
        public bool PuedeAnadir
        {
            get => _puedeAnadir;
            set
            {
                SetProperty(ref _puedeAnadir, value);
                // Reading AnadirDispositivoCommand here creates it if needed. Its CanExecute reads
                // PuedeAnadir, so the button state follows this value.
                AnadirDispositivoCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<GestionDispositivosListItemViewModel>? _eliminarDispositivoCommand;

        public IMvxAsyncCommand<GestionDispositivosListItemViewModel> EliminarDispositivoCommand
        {
            get => _eliminarDispositivoCommand ?? (_eliminarDispositivoCommand = new MvxAsyncCommand<GestionDispositivosListItemViewModel>(async (dispositivo) =>
            {
                await ExecuteEliminarDispositivoCommand(dispositivo);
            }, (dispositivo) =>
            {
                return CanExecuteEliminarDispositivoCommand(dispositivo);
            }));
        }

        private async Task ExecuteEliminarDispositivoCommand(GestionDispositivosListItemViewModel dispositivo)
        {
            try
            {
                // Without a remembered user, only an informational dialog is shown and nothing is
                // navigated.
                if (App.RememberUser is null)
                {
                    await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("UsuarioNoRecordado"), null,
                                        GetLocalizedSharedText("Ok"), null,
                                        "ic_info_nodata",
                                        ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco,
                                        false, false, false, false, TextMensajeAligment.Left);
                    return;
                }

                // The delete screen opens only when the current device is registered and the list
                // holds exactly one device. For example, with two devices the error screen opens
                // instead. If no raw device matches the row id, Dispositivo is null and the delete
                // screen's Initialize throws.
                if (estaRegistrado && Dispositivos.Count == 1)
                {
                    var args = new GestionDispositivosEliminarViewModelArgs
                    {
                        Dispositivo = dispositivosResult.FirstOrDefault(x => x.deviceId.ToString() == dispositivo.IdDispositivo),
                        Flat = flat
                    };

                    await _navigationService.Navigate<GestionDispositivosEliminarViewModel, GestionDispositivosEliminarViewModelArgs>(args);
                }
                else
                {
                    var args = new GestionDispositivosAgregarDispositivoConfirmacionViewModelArgs
                    {
                        EsError = true,
                        MensajeErrorEliminar = true
                    };

                    await _navigationService.Navigate<GestionDispositivosAgregarDispositivoConfirmacionViewModel, GestionDispositivosAgregarDispositivoConfirmacionViewModelArgs>(args);
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteEliminarDispositivoCommand(GestionDispositivosListItemViewModel dispositivo)
        {
            // Disables the command for a null parameter.
            return dispositivo is not null;
        }

        private IMvxAsyncCommand? _anadirDispositivoCommand;

        public IMvxAsyncCommand AnadirDispositivoCommand
        {
            get => _anadirDispositivoCommand ?? (_anadirDispositivoCommand = new MvxAsyncCommand(ExecuteAnadirDispositivoCommand, CanExecuteAnadirDispositivoCommand));
        }

        private async Task ExecuteAnadirDispositivoCommand()
        {
            try
            {
                // The limit is fetched again at tap time rather than reusing the value from
                // Initialize. For example, with 3 devices and a limit of 3, the limit-reached
                // screen opens.
                var limiteDispositivos = await _controlDispositivosManager.GetLimiteDispositivos();

                if (Dispositivos.Count >= limiteDispositivos)
                {
                    var args = new GestionDispositivosRegistroLimiteAlcanzadoViewModelArgs
                    {
                        Flat = new PropiedadesFlat
                        {
                            ProcessOrigin = "listado dispositivos"
                        }
                    };

                    await _navigationService.Navigate<GestionDispositivosRegistroLimiteAlcanzadoViewModel, GestionDispositivosRegistroLimiteAlcanzadoViewModelArgs>(args);
                }
                else
                {
                    var args = new GestionDispositivosAgregarDispositivoViewModelArgs
                    {
                        Flat = new PropiedadesFlat
                        {
                            ProcessOrigin = "listado dispositivos"
                        }
                    };

                    await _navigationService.Navigate<GestionDispositivosAgregarDispositivoViewModel, GestionDispositivosAgregarDispositivoViewModelArgs>(args);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAnadirDispositivoCommand()
        {
            // Reads the flag set in Initialize. Its setter raises CanExecuteChanged so this check
            // is re-run.
            return PuedeAnadir;
        }

        public override Dictionary<string, string>? GenerarDataLayer()
        {
            // Returns null. The listing's tracking is done explicitly by RegistrarInicio.
            return null;
        }

        private void RegistrarInicio()
        {
            // Reads the Flat with null-conditionals, so a failure before it is created would pass
            // nulls.
            TrackState(new DataLayerBuilder()
                    .WithSubsections("control dispositivos", "dispositivos vinculados")
                    .WithProcessType("operativa cliente")
                    .WithTransactionID(flat?.TransactionId)
                    .WithProcessOrigin(flat?.ProcessOrigin)
                    .Build());
        }
    }
}
