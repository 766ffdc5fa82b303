/*
 * Lets the user view and edit the note of one transaction within a movement. Initialize picks the
 * transaction whose Id matches TransaccionId from the movement's PFMTransacciones, builds its
 * detail view model and loads its first comment, or an empty string. Confirming cuts the note to
 * 250 characters and saves it through the PFM manager. It then starts an audit event without
 * awaiting it and navigates to the transaction detail screen, passing the same movement, account,
 * operation and product data.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.PFM;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using System.Text.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The PFM manager, validator and event manager come in through the primary constructor and are
    /// copied into readonly fields.
    /// </summary>
    public class PfmMisNotasViewModel(IPFMManager pfmManager, IValidatorService validatorService, IEventoManager eventoManager) : BaseViewModel<PfmMisNotasViewModelArgs>
    {
        private string? _movimientoId;
        private string _numeroCuenta;
        private string? _producto;
        private PFMTransaccion _transaccion;

        private readonly IPFMManager _pfmManager = pfmManager;
        private readonly IValidatorService _validatorService = validatorService;
        private readonly IEventoManager _eventoManager = eventoManager;

        private PfmMisNotasViewModelArgs _inputArgs;
        private PfmParcialDetalleInfoTransaccionViewModel? _detalleInfoTransaccion;
        private string _comentario;
        private IMvxCommand _confirmarCommand;

        #region Métodos

        public override void Prepare(PfmMisNotasViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
                IsBusy = true;
                _inputArgs = InputParameter;
                // A missing match leaves _transaccion null, which triggers the
                // ArgumentNullException below; the catch hands it to HandleTalvotixError.
                _transaccion = _inputArgs.Movimiento.PFMTransacciones.FirstOrDefault(t => t.Id == _inputArgs.TransaccionId);

                if (_inputArgs.Movimiento != null && _transaccion != null)
                {
                    InitializeData();
                }
                else throw new ArgumentNullException(nameof(_inputArgs), "Movimiento no puede ser nulo.");
                
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, url: $"https://www.talvotix.es/forms/informacion");
            }
            finally { IsBusy = false; }
        }

        private void InitializeData()
        {
            if (_transaccion != null)
            {
                InitDetalleInfoTransaccion(_transaccion);
                InitMisNotas(_transaccion);
            }
        }

        private void InitDetalleInfoTransaccion(PFMTransaccion transaccion)
        {
            DetalleInfoTransaccion = PfmParcialDetalleInfoTransaccionViewModel.Create(_inputArgs.Movimiento, transaccion); ;
        }

        private void InitMisNotas(PFMTransaccion transaccion)
        {
            // Only the first comment is used; when there is none, Comentario becomes empty, so the
            // length check on confirm never sees null from here.
            Comentario = transaccion.Comentarios.FirstOrDefault()?.Comentario;
            if (Comentario == null)
            {
                Comentario = string.Empty;
            }
        }

        #endregion

        #region Declaraciones

        public PfmParcialDetalleInfoTransaccionViewModel DetalleInfoTransaccion
        {
            get => _detalleInfoTransaccion;
            set => SetProperty(ref _detalleInfoTransaccion, value);
        }

        public string Comentario
        {
            get => _comentario;
            set => SetProperty(ref _comentario, value);
        }

        public IMvxCommand ConfirmarCommand
        {
            get
            {
                return _confirmarCommand ??= new MvxCommand(async () => await ExecuteConfirmarCommand(), () => CanExecuteConfirmarCommand());
            }
        }

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;
                // On iOS the title is cleared before saving.
                if (App.IsiOS())
                {
                    Title = string.Empty;
                }
                // A 300-character note is cut to its first 250 characters, and the shortened text
                // is also written back to the bound property.
                if (Comentario.Length > 250)
                {
                    Comentario = Comentario.Substring(0, 250);
                }
                await _pfmManager.ConfirmarComentario(_transaccion, Comentario);
                // Not awaited, so saving and navigation do not wait for the audit event.
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.PfmMisNotasEditarComentario).LogExceptions();
                NavigateToDetalleTransaccion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, url: $"https://www.talvotix.es/forms/informacion");
            }
            finally { IsBusy = false; }
        }

        private bool CanExecuteConfirmarCommand()
        {
            return true;
        }

        private void NavigateToDetalleTransaccion()
        {

            // On iOS the presenter first pops back to the existing transaction detail screen
            // before the new navigation.
            if (App.IsiOS())
            {
                Title = string.Empty;
                _navigationService.ChangePresentation(new MvxPopPresentationHint(typeof(PfmDetalleTransaccionViewModel), false));
            }

            var restoMovimientos = _inputArgs.Movimiento.PFMRestoTransacciones.Any();

            // Rebuilds the detail arguments from the input arguments plus the id of the
            // transaction that was actually found.
            var args = new PfmDetalleTransaccionViewModelArgs
            {
                Movimiento = _inputArgs.Movimiento,
                NumeroOperacion = _inputArgs.NumeroOperacion,
                NumeroCuenta = _inputArgs.NumeroCuenta,
                MovimientoPfmId = _inputArgs.MovimientoPfmId,
                TransaccionId = _transaccion.Id,
                ProductoJson = _inputArgs.ProductoJson
            };
            _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(args);
        }

        #endregion
    }
}
