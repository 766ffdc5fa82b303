/*
 * Backs the summary step of the multiple-signature flow: it receives the operations chosen on the
 * previous screen, labels each with its position, shows how many there are, and records an
 * analytics state before the user signs. Initialize copies the Flat tracking object from the
 * arguments into _flat, and both RegistrarResumenFirmaMultipleFlat and ExecuteFirmarCommand use
 * it, so Initialize must run first. Signing forwards only the operation ids, in list order,
 * together with _flat, to MultiFirmaMultipleFirmaViewModel. Back navigation just closes this
 * screen.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaMultipleDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Initialize changes these items in place and then keeps this same list as the screen's
        /// list, so the caller's objects receive the new labels.
        /// </summary>
        public List<FirmasPendientesItemViewModel>? OperacionPendienteFirmaSeleccionadas { get; set; }
    }

    public class MultiFirmaMultipleDetalleViewModel : BaseWizardViewModel<MultiFirmaMultipleDetalleViewModelArgs>
    {
        #region Propiedades

        // Obtiene el numero de operacions seleccionadas que pasaran por el flujo de firma
        private string _numOperaconesPendientesFirma;
        /// <summary>
        /// Holds the count as text, e.g. "3" for three selected operations; it is set once in
        /// Initialize.
        /// </summary>
        public string NumOperaconesPendientesFirma
        {
            get { return _numOperaconesPendientesFirma; }
            set { SetProperty(ref _numOperaconesPendientesFirma, value); }
        }

        private List<FirmasPendientesItemViewModel> _operacionesPendientesSeleccionadas;
        public List<FirmasPendientesItemViewModel> OperacionesPendientesSeleccionadas
        {
            get { return _operacionesPendientesSeleccionadas; }
            set { SetProperty(ref _operacionesPendientesSeleccionadas, value); }
        }

        public override bool UsarAspaParaCancelar => false;
        #endregion

        #region Comandos
        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Enabled only while the list has at least one item; the command is created lazily and
        /// cached.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                       async () =>
                       {
                           await ExecuteFirmarCommand();
                       },
                       CanExecuteFirmarCommand
                       ));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // Only IdOperacion is forwarded; with items A, B and C selected, the list holds
                // their ids in that same order.
                List<string> operaciones = new List<string>();
                foreach (FirmasPendientesItemViewModel item in OperacionesPendientesSeleccionadas)
                {
                    operaciones.Add(item.IdOperacion);
                }

                // Flat is declared on the base args type and receives _flat, carrying the
                // ProcessTerm and ProcessDetail set in RegistrarResumenFirmaMultipleFlat.
                await _navigationService.Navigate<MultiFirmaMultipleFirmaViewModel, MultiFirmaMultipleFirmaViewModelArgs>(new MultiFirmaMultipleFirmaViewModelArgs()
                {
                    Operaciones = operaciones,
                    Flat = _flat
                });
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
        /// A null or empty list disables signing, so ExecuteFirmarCommand does not iterate a null
        /// list through this command.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return OperacionesPendientesSeleccionadas != null && OperacionesPendientesSeleccionadas.Count > 0;
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Tracking object taken from the arguments; it stays null until Initialize runs, and also
        /// when the args carry no Flat.
        /// </summary>
        PropiedadesFlat _flat = null;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                _flat = InputParameter?.Flat;
                // The list must be non-null. A null list throws in the loop and reaches
                // HandleTalvotixError with true.
                var operaciones = InputParameter.OperacionPendienteFirmaSeleccionadas;
                // Positions start at 1: with three items, the localized "Operación" format
                // receives "1", "2" and "3".
                int idx = 0;
                foreach (var operacion in operaciones)
                {
                    idx = idx + 1;
                    operacion.NumOperacionStr = string.Format(GetLocalizedText("Operación"), idx.ToString());
                    operacion.ConceptoStr = GetLocalizedText("Concepto");
                }

                OperacionesPendientesSeleccionadas = operaciones;
                NumOperaconesPendientesFirma = OperacionesPendientesSeleccionadas.Count.ToString();

                // Runs last so the tracking reads the list that has just been assigned.
                RegistrarResumenFirmaMultipleFlat();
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
        /// Closes only this view model, returning to the screen that opened it.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion

        #region Tracking

        /// <summary>
        /// Returns no data layer; this screen sends its tracking state from Initialize through
        /// RegistrarResumenFirmaMultipleFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        private void RegistrarResumenFirmaMultipleFlat()
        {
            // Joins each Subtitulo with underscores, e.g. "X" and "Y" give "X_Y"; an empty list
            // gives an empty string.
            _flat.ProcessDetail = string.Join("_", OperacionesPendientesSeleccionadas.Select(op => op.Subtitulo));

            // Three cases: if every Titulo is "Ficheros" the term is "fichero", if only some are
            // (e.g. 1 of 3) it is "fichero:operativa", and if none are it is "operativa".
            if (OperacionesPendientesSeleccionadas.Any(op => op.Titulo == "Ficheros"))
            {
                if (OperacionesPendientesSeleccionadas.Count == OperacionesPendientesSeleccionadas.Count(op => op.Titulo == "Ficheros"))
                {
                    _flat.ProcessTerm = "fichero";
                }
                else
                {
                    _flat.ProcessTerm = "fichero:operativa";
                }
            }
            else
            {
                _flat.ProcessTerm = "operativa";
            }

            // Builds the step 2 state with the ENCURSO status constant, taking the transaction id
            // and origin from the arguments' Flat and the term and detail computed just above.
            var vs = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "multifirma", "2 resumen")
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma multifirma")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessTerm(_flat.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessDetail(_flat.ProcessDetail)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build();

            TrackState(vs);
        }
        #endregion
    }
}
