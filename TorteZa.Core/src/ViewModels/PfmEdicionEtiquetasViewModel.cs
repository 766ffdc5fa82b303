/*
 * Takes a movement and a transaction id through its arguments and finds that transaction. It then
 * fills a detail panel, loads suggested tags and turns the current tags into one editable string.
 * Every change to that string runs validation again, which sets the error message and decides
 * whether confirming is allowed. Confirming splits the string into tags and sends them. It then
 * reloads the movement's transactions from one of two detail sources, chosen by whether the
 * movement belongs to another bank, and goes back to the transaction detail screen with the
 * refreshed movement. Initialize has to finish before the commands run, because they read
 * _inputArgs and _transaccion, which it sets.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels.PFM;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Edits a transaction's tags as one comma-separated string, offers suggested tags, saves them,
    /// then reloads the movement's transactions from the server.
    /// </summary>
    public class PfmEdicionEtiquetasViewModel : BaseViewModel<PfmEdicionEtiquetasViewModelArgs>
    {
        private string _movimientoId;
        private string _numeroCuenta;
        private string _producto;
        private readonly IPFMManager _pfmManager;
        private readonly IValidatorService _validatorService;
        /// <summary>
        /// The transaction being edited, set once in Initialize. Its tags fill the edit box, it is
        /// the object passed to ConfirmarEtiquetas, and its Id is handed to the detail screen.
        /// </summary>
        private TorteZa.Core.Models.PFMTransaccion _transaccion;
        private PfmEdicionEtiquetasViewModelArgs _inputArgs;
        private readonly IEventoManager _eventoManager;

        private PfmParcialDetalleInfoTransaccionViewModel _detalleInfoTransaccion;
        /// <summary>
        /// The raw text exactly as typed or built from suggestions. It is parsed into separate tags
        /// only when confirming.
        /// </summary>
        private string _etiquetas;
        private ObservableCollection<string> _etiquetasRecomendadas;
        private string _mensajeErrorValidacion;

        private IMvxCommand _seleccionarEtiquetaRecomendada;
        private IMvxCommand _confirmarCommand;

        public PfmEdicionEtiquetasViewModel(IPFMManager pfmManager,
            IValidatorService validatorService, IEventoManager eventoManager)
        {
            _pfmManager = pfmManager;
            _validatorService = validatorService;
            _eventoManager = eventoManager;
        }

        public override void Prepare(PfmEdicionEtiquetasViewModelArgs parameter)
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
                // The transaction is picked by its id. If it is missing, the ArgumentNullException
                // is thrown and HandleTalvotixError handles it.
                _transaccion = _inputArgs.Movimiento.PFMTransacciones.FirstOrDefault(t => t.Id == _inputArgs.TransaccionId);
                if (_inputArgs.Movimiento == null || _transaccion == null)
                {
                    throw new ArgumentNullException(nameof(_inputArgs), "Movimiento o transaccion no puede ser nulo.");
                }
                InitDetalleInfoTransaccion(_transaccion);
                await InitEtiquetasRecomendadas();
                // This runs last and assigns Etiquetas through the setter. That runs validation,
                // so the error message and the confirm button match the loaded tags from the
                // start.
                InitEtiquetas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void InitDetalleInfoTransaccion(TorteZa.Core.Models.PFMTransaccion transaccion)
        {
            DetalleInfoTransaccion = PfmParcialDetalleInfoTransaccionViewModel.Create(_inputArgs.Movimiento, transaccion, null, null);
        }

        /// <summary>
        /// A failed or empty suggestion lookup still leaves an empty collection, so the screen can
        /// load without suggestions.
        /// </summary>
        private async Task InitEtiquetasRecomendadas()
        {
            try
            {
                List<TorteZa.Core.Models.PFMEtiqueta> etiquetasRecomendadas = await _pfmManager.EtiquetasRecomendadas();
                if (etiquetasRecomendadas != null)
                {
                    List<string> converted = etiquetasRecomendadas.Select(t => t.Etiqueta).ToList();
                    EtiquetasRecomendadas = new ObservableCollection<string>(converted);
                }
                else
                {
                    EtiquetasRecomendadas = new ObservableCollection<string>();
                }
            }
            catch (Exception)
            {
                EtiquetasRecomendadas = new ObservableCollection<string>();
            }
        }

        /// <summary>
        /// Tags are joined with "," and every '#' is removed, so the edit box shows plain names.
        /// </summary>
        private void InitEtiquetas()
        {
            var stringBuilder = new System.Text.StringBuilder();
            foreach (var etiqueta in _transaccion.Etiquetas)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(etiqueta.Etiqueta.Replace("#", string.Empty));
            }

            Etiquetas = stringBuilder.ToString();
        }

        public PfmParcialDetalleInfoTransaccionViewModel DetalleInfoTransaccion { get => _detalleInfoTransaccion; set => SetProperty(ref _detalleInfoTransaccion, value, nameof(DetalleInfoTransaccion)); }
        public string Etiquetas
        {
            get => _etiquetas;
            set
            {
                // SetProperty returns true only when the value actually changed. Assigning the
                // same string again therefore skips validation and the CanExecute notification.
                if (SetProperty(ref _etiquetas, value))
                {
                    OnEtiquetasChanged();
                }
            }
        }

        private void OnEtiquetasChanged()
        {
            // This makes the bound view ask CanExecuteConfirmarCommand again. That method uses the
            // same validator as the check below, so the button and the error message always agree
            // for the current text.
            ConfirmarCommand.RaiseCanExecuteChanged();
            if (ValidarEtiquetas())
            {
                MensajeErrorValidacion = string.Empty;
            }
            else
            {
                MensajeErrorValidacion = GetLocalizedText("ErrorEtiquetas");
            }
        }

        public ObservableCollection<string> EtiquetasRecomendadas
        {
            get => _etiquetasRecomendadas;
            // The setter is private, so only this view model replaces the suggestion list. The
            // view can only read it and react to the removals below.
            private set => SetProperty(ref _etiquetasRecomendadas, value, nameof(EtiquetasRecomendadas));
        }

        public string MensajeErrorValidacion
        {
            get => _mensajeErrorValidacion;
            private set => SetProperty(ref _mensajeErrorValidacion, value, nameof(MensajeErrorValidacion));
        }

        public IMvxCommand SeleccionarEtiquetaRecomendadaCommand
        {
            get
            {
                // The command is created on first access and cached. Its CanExecute check rejects
                // null or empty text, so an empty selection cannot run the append.
                _seleccionarEtiquetaRecomendada = _seleccionarEtiquetaRecomendada ?? new MvxCommand<string>(etiqueta => ExecuteSeleccionarEtiquetaRecomendadaCommand(etiqueta), etiqueta => CanExecuteSeleccionarEtiquetaRecomendadaCommand(etiqueta));
                return _seleccionarEtiquetaRecomendada;
            }
        }

        /// <summary>
        /// A chosen suggestion is appended after ", " and then taken out of the list so it cannot
        /// be added twice.
        /// </summary>
        private void ExecuteSeleccionarEtiquetaRecomendadaCommand(string etiqueta)
        {
            if (string.IsNullOrEmpty(Etiquetas))
            {
                Etiquetas = etiqueta;
            }
            else
            {
                // Suggestions are joined with ", " while InitEtiquetas uses ",". Both forms give
                // the same tags, because the parser treats spaces as separators too.
                Etiquetas = Etiquetas + ", " + etiqueta;
            }
            // If the tag is no longer in the list, Remove returns false and nothing changes. When
            // it is present, the observable collection tells the view to drop it.
            EtiquetasRecomendadas.Remove(etiqueta);
        }

        private bool CanExecuteSeleccionarEtiquetaRecomendadaCommand(string etiqueta)
        {
            return !string.IsNullOrEmpty(etiqueta);
        }

        public IMvxCommand ConfirmarCommand
        {
            get
            {
                // The async method is wrapped in a plain MvxCommand, so Execute returns at the
                // first await while the save goes on. IsBusy is what shows that work is in
                // progress.
                _confirmarCommand = _confirmarCommand ?? new MvxCommand(async () => await ExecuteConfirmarCommand(), () => CanExecuteConfirmarCommand());
                return _confirmarCommand;
            }
        }

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;
                if (App.IsiOS())
                {
                    Title = string.Empty;
                }

                // The tags are sent first. The movement detail is then fetched again so the
                // transactions passed back to the detail screen reflect what the server stored.
                var tags = ConvertEtiquetasStringToArray();
                await _pfmManager.ConfirmarEtiquetas(_transaccion, tags);
                MovimientoDetalleResponse detalle = null;
                // Both branches look up the detail by the same IdMovimientoPFM and differ only in
                // which manager call serves it. A movement from another bank uses the first call.
                if (_inputArgs.Movimiento.EsOtroBanco())
                {
                    detalle = await _pfmManager.MovimientoDetalleOtroBanco(_inputArgs.Movimiento.IdMovimientoPFM);
                }
                else
                {
                    detalle = await _pfmManager.MovimientoDetalleTalvotix(_inputArgs.Movimiento.IdMovimientoPFM);
                }
                

                // The movement's list is replaced wholesale with new model objects, each with
                // SetCategories applied. _transaccion still refers to the object from before the
                // reload, and after this point only its Id is read.
                _inputArgs.Movimiento.PFMTransacciones = detalle.Transacciones.Select(t => new TorteZa.Core.Models.PFMTransaccion(t).SetCategories()).ToList();

                // The audit event is sent only when at least one tag was saved. It runs in the
                // background without being awaited, so a failure in it does not stop the
                // navigation.
                if (tags.Any())
                {
                    _ = _eventoManager.RegistrarEvento(EventoAuditoriaEnum.ModificarEtiquetas, null).LogExceptions();
                }

                NavigateToDetalleTransaccion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // IsBusy is reset whether the save, the reload or the navigation succeeded or
                // threw.
                IsBusy = false;
            }
        }

        private bool CanExecuteConfirmarCommand()
        {
            return ValidarEtiquetas();
        }

        private bool ValidarEtiquetas()
        {
            // The validator receives the raw text, separators and spaces included, not the parsed
            // tag list.
            return _validatorService.ValidarPfmEtiquetas(Etiquetas);
        }

        /// <summary>
        /// Spaces count as separators like commas. For example, "a, b a" becomes ["a", "b"]: empty
        /// entries are dropped and duplicates removed. Null or empty text gives an empty list.
        /// </summary>
        private IEnumerable<string> ConvertEtiquetasStringToArray()
        {
            if (string.IsNullOrEmpty(Etiquetas))
            {
                // An empty result makes tags.Any() false in ExecuteConfirmarCommand, so no audit
                // event is recorded when every tag was cleared.
                return new string[0];
            }

            // Distinct uses the default string comparison, which is case-sensitive, so "Casa" and
            // "casa" are both kept. A leading '#' typed by the user is not removed here.
            return Etiquetas.Replace(' ', ',').Split(',')
                .Where(t => !string.IsNullOrEmpty(t))
                .Distinct()
                .ToList();
        }

        private void NavigateToDetalleTransaccion()
        {
            // On iOS the stack is first popped back to an existing PfmDetalleTransaccionViewModel
            // before navigating. Other platforms only run the Navigate call below.
            if (App.IsiOS())
            {
                Title = string.Empty;
                _navigationService.ChangePresentation(new MvvmCross.Presenters.Hints.MvxPopPresentationHint(typeof(PfmDetalleTransaccionViewModel)));
            }

            // TransaccionId takes _transaccion.Id, which equals _inputArgs.TransaccionId because
            // the transaction was found by that id. The detail screen reopens the same transaction
            // in the reloaded list.
            var pfmDetalleTransaccionViewModelArgs = new PfmDetalleTransaccionViewModelArgs()
            {
                Movimiento = _inputArgs.Movimiento,
                NumeroOperacion = _inputArgs.NumeroOperacion,
                NumeroCuenta = _inputArgs.NumeroCuenta,
                MovimientoPfmId = _inputArgs.MovimientoPfmId,
                TransaccionId = _transaccion.Id,
                ProductoJson = _inputArgs.ProductoJson
            };
            _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(pfmDetalleTransaccionViewModelArgs);
        }
    }
}
