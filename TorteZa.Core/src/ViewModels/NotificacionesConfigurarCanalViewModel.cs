/*
 * Lets the user switch notifications on or off for each account and card and set a threshold, then
 * saves that choice through the notifications manager. Initialize fills the lists from the
 * wizard's input parameter and keeps snapshot copies of each item's Id, Activada and Umbral. The
 * clear command writes those snapshot values back onto the live items. The accept command turns
 * the active items into product/value pairs, makes sure the device is registered, unregisters old
 * configurations and registers the new one before closing the screen. Both commands are enabled
 * only while at least one list has items, and each list setter re-raises their CanExecute.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using System;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class NotificacionesConfigurarCanalViewModel : BaseReturnableWizardViewModel<NotificacionesConfigurarCanalViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar { get; } = true;

        private readonly INotificacionesManager _notificacionesManager;

        List<NotificacionesConfigurarCanalItemViewModel> backup;
        /// <summary>
        /// Snapshot built in Initialize and matched by Id in the clear command; it stays null when
        /// the account list was null at that point.
        /// </summary>
        List<NotificacionesConfigurarCanalItemViewModel> backupCuentas;
        List<NotificacionesConfigurarCanalItemViewModel> backupTarjetas;
        IList<NotificacionesConfigurarCanalItemViewModel> _ElementosOrigen;
        private bool _TarjetasVisible;
        private string _TituloCuentas;
        private string _TituloTarjetas;
        private string _tituloLista;
        private string _selecciona;
        private IList<NotificacionesConfigurarCanalItemViewModel> _elementosCuentas;
        private IList<NotificacionesConfigurarCanalItemViewModel> _elementosTarjetas;
        private string _descripcion;
        
        public NotificacionesConfigurarCanalViewModel()
        {
            // Resolved from the IoC container in the constructor, so the manager must be
            // registered before this view model is created.
            _notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
        }

        /// <summary>
        /// Cancelling only closes the screen; nothing is sent to the notifications manager.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.Close(this);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is set back to false in the finally block, even when loading throws.
                IsBusy = true;

                Title = InputParameter.Titulo;
                Selecciona = InputParameter.Selecciona;

                // In balance mode the accounts come from ElementosCuentasSaldo and the card list
                // is never assigned, so TarjetasVisible ends up false and the clear command skips
                // cards.
                if (InputParameter.SaldoCuenta)
                {
                    ElementosCuentas = InputParameter.ElementosCuentasSaldo;
                }
                else
                {
                    ElementosCuentas = InputParameter.ElementosCuentas;
                    ElementosTarjetas = InputParameter.ElementosTarjetas;
                }

                TituloCuentas = GetLocalizedText("Cuentas");
                TituloTarjetas = GetLocalizedText("Tarjetas");

                _ElementosOrigen = InputParameter.Elementos;

                if (ElementosCuentas != null)
                {
                    // Copies only Id, Activada and Umbral into new item objects, so later edits to
                    // the live items leave the snapshot unchanged.
                    backupCuentas = ElementosCuentas
                    .Select(e => new NotificacionesConfigurarCanalItemViewModel { Id = e.Id, Activada = e.Activada, Umbral = e.Umbral })
                    .ToList();
                }

                if (ElementosTarjetas != null)
                {
                    backupTarjetas = ElementosTarjetas
                    .Select(e => new NotificacionesConfigurarCanalItemViewModel { Id = e.Id, Activada = e.Activada, Umbral = e.Umbral })
                    .ToList();
                }

                Descripcion = InputParameter.Descripcion;

                // The card section shows only when the card list exists and has at least one item.
                TarjetasVisible = ElementosTarjetas != null && ElementosTarjetas.Any();
            }
            catch (Exception ex) 
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.talvotix.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }

        }

        public bool TarjetasVisible
        {
            get => _TarjetasVisible;
            set => SetProperty(ref _TarjetasVisible, value);
        }

        public string TituloCuentas
        {
            get => _TituloCuentas;
            set => SetProperty(ref _TituloCuentas, value);
        }

        public string TituloTarjetas
        {
            get => _TituloTarjetas;
            set => SetProperty(ref _TituloTarjetas, value);
        }

        public string TituloLista
        {
            get => _tituloLista;
            set => SetProperty(ref _tituloLista, value);
        }

        public string Selecciona
        {
            get => _selecciona;
            set => SetProperty(ref _selecciona, value);
        }

        public IList<NotificacionesConfigurarCanalItemViewModel> ElementosCuentas
        {
            get => _elementosCuentas;
            // Re-raises CanExecuteChanged on both commands, because both are enabled according to
            // whether these lists have items.
            set { SetProperty(ref _elementosCuentas, value); LimpiarSeleccionCommand.RaiseCanExecuteChanged(); AceptarCommand.RaiseCanExecuteChanged(); }
        }

        public IList<NotificacionesConfigurarCanalItemViewModel> ElementosTarjetas
        {
            get => _elementosTarjetas;
            set { SetProperty(ref _elementosTarjetas, value); LimpiarSeleccionCommand.RaiseCanExecuteChanged(); AceptarCommand.RaiseCanExecuteChanged(); }
        }

        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }


        private IMvxCommand _limpiarSeleccionCommand;
        /// <summary>
        /// Created on first access and cached in the backing field.
        /// </summary>
        public IMvxCommand LimpiarSeleccionCommand =>
            _limpiarSeleccionCommand ?? (_limpiarSeleccionCommand = new MvxCommand(
                () => ExecuteLimpiarSeleccionCommand(),
                () => CanExecuteLimpiarSeleccionCommand()));

        /// <summary>
        /// Each live item that has a snapshot with the same Id gets its Activada and Umbral
        /// restored. Items without a match keep their current values. Example: account 7 was active
        /// with threshold 50, and the user turned it off and typed 80; clearing sets it back to
        /// active with 50.
        /// </summary>
        private void ExecuteLimpiarSeleccionCommand()
        {
            // The check is on the snapshot, which exists only if the list was non-null when
            // Initialize ran.
            if (backupCuentas != null)
            {
                foreach (var el in ElementosCuentas)
                {
                    var originalCuentas = backupCuentas.FirstOrDefault(e => e.Id == el.Id);

                    if (originalCuentas != null)
                    {
                        el.Activada = originalCuentas.Activada;
                        el.Umbral = originalCuentas.Umbral;
                    }
                }     
            }

            if (backupTarjetas != null)
            {
                foreach (var el in ElementosTarjetas)
                {
                    var originalTarjetas = backupTarjetas.FirstOrDefault(e => e.Id == el.Id);

                    if (originalTarjetas != null)
                    {
                        el.Activada = originalTarjetas.Activada;
                        el.Umbral = originalTarjetas.Umbral;
                    }
                }
            }            
        }

        private bool CanExecuteLimpiarSeleccionCommand() =>
            (ElementosCuentas != null && ElementosCuentas.Any()) || (ElementosTarjetas != null && ElementosTarjetas.Any());

        private IMvxAsyncCommand _aceptarCommand;
        /// <summary>
        /// The false argument disallows concurrent executions, so a second tap while a save is
        /// running does nothing.
        /// </summary>
        public IMvxAsyncCommand AceptarCommand =>
            _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(),
                () => CanExecuteAceptarCommand(), false));

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;
                // Collects the entries from accounts, cards and available-balance accounts into
                // one list, which is passed to all three manager calls below.
                var productValoresElementos = new List<ProductoValor>();

                if (ElementosCuentas != null && ElementosCuentas.Any())
                {
                    if (InputParameter.SaldoCuenta)
                    {
                        // In balance mode, any active account with no threshold or one of 0 or
                        // less stops the save with an alert and leaves the screen open. Example:
                        // active with Umbral null triggers the alert; inactive with Umbral 0 is
                        // ignored.
                        if (_elementosCuentas.Where(e => e.Activada && (e.Umbral == null || e.Umbral <= 0)).Any())
                        {
                            await _navigationService.ShowAlertDialogAsync("La cantidad debe ser mayor de 0€", "", "Ok");
                            return;
                        }

                        // Once the check passes, every active account has a positive threshold,
                        // and it is sent converted to decimal.
                        productValoresElementos = _elementosCuentas
                        .Where(e => e.Activada && (e.Umbral > 0))
                        .Select(e => new ProductoValor { IdProducto = e.Id, Valor = Convert.ToDecimal(e.Umbral) })
                        .ToList();
                    }
                    else
                    {
                        // Outside balance mode, an active account with no threshold is sent with
                        // value 0.
                        productValoresElementos = _elementosCuentas
                        .Where(e => e.Activada)
                        .Select(e => new ProductoValor { IdProducto = e.Id, Valor = Convert.ToDecimal(e.Umbral ?? 0) })
                        .ToList();
                    }
                }

                // Whether cards are included depends on the input parameter's card list, while the
                // values are read from the screen's own card list.
                if (InputParameter?.ElementosTarjetas != null && InputParameter?.ElementosTarjetas?.Count > 0)
                {
                    var elementosTarjetas = _elementosTarjetas
                    .Where(e => e.Activada)
                    .Select(e => new ProductoValor
                    {
                        IdProducto = e.Id,
                        Valor = Convert.ToDecimal(e.Umbral ?? 0)
                    })
                    .ToList();

                    productValoresElementos?.AddRange(elementosTarjetas);
                }

                // Available-balance accounts come straight from the input parameter and are not
                // shown in either list here. Their active entries are appended, with a missing
                // threshold sent as 0.
                if (InputParameter?.ElementosCuentasDisponible != null && InputParameter?.ElementosCuentasDisponible?.Count > 0)
                {
                    var elementosCuentasDisponible = InputParameter
                    ?.ElementosCuentasDisponible?
                    .Where(e => e.Activada)
                    .Select(e => new ProductoValor
                    {
                        IdProducto = e.Id,
                        Valor = Convert.ToDecimal(e.Umbral ?? 0)
                    })
                    .ToList();

                    productValoresElementos?.AddRange(elementosCuentasDisponible);
                }

                // The device is registered only if it is not already linked to the user, and the
                // local configuration is saved only when that registration succeeds. A failed
                // registration does not stop the save.
                if (!await _notificacionesManager.EsDispositivoRegistradoAlUsuario())
                {
                    if (await _notificacionesManager.RegistroDispositivo())
                    {
                        _notificacionesManager.GuardarConfiguracionNotificacionesLocalDispositivo();
                    }
                }

                // Both unregister calls run before the new registration and their results are not
                // checked. Only a failed registration shows the error alert and keeps the screen
                // open.
                await _notificacionesManager.DesregistrarEventosAntiguosPfm(InputParameter.TipoNotificacion, InputParameter.TipoIdentificador, productValoresElementos);
                await _notificacionesManager.DesregistrarNotificacionPfmConMetadata(InputParameter.TipoNotificacion, InputParameter.TipoIdentificador, productValoresElementos);
                if (!await _notificacionesManager.RegistrarNotificacionPfmConMetadata(InputParameter.TipoNotificacion, InputParameter.TipoIdentificador, productValoresElementos))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorTitle"), null, GetLocalizedSharedText("OK"));
                    return;
                }

                // Reached only after the registration succeeded.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                // Errors during the save go to the shared handler with false as the second
                // argument, whereas Initialize passes true. IsBusy is reset in the finally block.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.talvotix.example/forms/informacion");
            }
            finally 
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Same rule as the clear command: at least one of the two lists must have items.
        /// </summary>
        private bool CanExecuteAceptarCommand() =>
            (ElementosCuentas != null && ElementosCuentas.Any()) || (ElementosTarjetas != null && ElementosTarjetas.Any());

        /// <summary>
        /// Builds the analytics data layer. Subsections 1, 2 and 5 are fixed, while subsections 3
        /// and 4 and the process origin come from InputParameter.Flat and are null when it is
        /// absent.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections(
                sub1: "otras pantallas",
                sub2: "configurar notificaciones mis finanzas",
                sub3: InputParameter?.Flat?.Subsection3,
                sub4: InputParameter?.Flat?.Subsection4,
                sub5: "notificaciones de saldo"
            )
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build();
        }
    }
}
