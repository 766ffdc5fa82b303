/*
 * Lets the user pick one fund from a family's list, narrow that list by name, and return the
 * chosen fund to the caller. Initialize copies the input funds into two lists: _fondos keeps the
 * full set and Fondos is what the view shows. Both lists hold the same item objects, so a
 * Seleccionado flag set through one is seen in the other. Each item is wired to
 * SeleccionarFondoCommand, which keeps a single selection and sets FondoSeleccionado, and that
 * re-evaluates ContinuarCommand, which closes the screen with the choice. Setting Nombre rebuilds
 * Fondos from _fondos.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static TorteZa.Core.ViewModels.TraspasarFondoInversionViewModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Takes TraspasarFondoInversionBuscadorViewModelArgs as input and yields a FondoItemViewModel
    /// as its result when closed.
    /// </summary>
    public class TraspasarFondoInversionBuscadorViewModel : BaseReturnableWizardViewModel<TraspasarFondoInversionBuscadorViewModelArgs, FondoItemViewModel>
    {
        private List<FondoItemViewModel> fondos;
        private FondoItemViewModel fondoSeleccionado;
        private string nombreFamilia;
        private IMvxAsyncCommand<FondoItemViewModel> _seleccionarFondoCommand;

        public TraspasarFondoInversionBuscadorViewModel() :
            base()
        {
        }

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                NombreFamilia = InputParameter?.Fondos?.Familia;
                // _fondos is the full list that UpdateListadoFondos filters from, while Fondos
                // gets its own list built from the same items.
                _fondos = InputParameter?.Fondos?.FondoValores?.ToList();
                Fondos = InputParameter?.Fondos?.FondoValores?.ToList();

                if (Fondos != null && Fondos.Any())
                {
                    foreach (var fondo in Fondos)
                    {
                        // Every row shares this view model's command, so tapping any item runs
                        // ExecuteSeleccionarFondoCommand with that item.
                        fondo.SeleccionarFondoCommand = SeleccionarFondoCommand;
                    }
                }
                else
                {
                    // With no funds there is nothing to choose, so the screen is closed straight
                    // away.
                    await _navigationService.Close(this);
                }

                if (InputParameter?.FondoSeleccionado != null)
                {
                    // Items are matched by Nombre rather than by reference, so the earlier choice
                    // is marked again even when the input holds a different object with the same
                    // name; Select with ToList only serves to run the assignment on each match.
                    Fondos
                        .Where(f => f.Nombre == InputParameter.FondoSeleccionado.Nombre)
                        .Select(f =>
                        {
                            f.Seleccionado = true;
                            return f;
                        })
                        .ToList();
                    // The assignment on this line triggers rendering; it also re-evaluates
                    // whether Continuar can run.
                    FondoSeleccionado = Fondos.FirstOrDefault(f => f.Nombre == InputParameter.FondoSeleccionado.Nombre); // Dispara el renderizado
                }
                else
                {
                    // With no prior choice every flag is cleared, so the screen opens with nothing
                    // marked and ContinuarCommand stays disabled because FondoSeleccionado is
                    // null.
                    _fondos.Select(f => { f.Seleccionado = false; return f; }).ToList();
                    Fondos.Select(f => 
                    {
                        f.Seleccionado = false; return f; 
                    }).ToList();
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public List<FondoItemViewModel> Fondos
        {
            get
            {
                return fondos;
            }
            set
            {
                SetProperty(ref fondos, value);
            }
        }

        public FondoItemViewModel FondoSeleccionado
        {
            get
            {
                return fondoSeleccionado;
            }
            set
            {
                SetProperty(ref fondoSeleccionado, value);
                // Continuar is enabled only while a fund is selected, so its CanExecute has to be
                // checked again on every change.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NombreFamilia
        {
            get
            {
                return nombreFamilia;
            }
            set
            {
                SetProperty(ref nombreFamilia, value);
            }
        }

        public IMvxAsyncCommand<FondoItemViewModel> SeleccionarFondoCommand
        {
            get
            {
                _seleccionarFondoCommand = _seleccionarFondoCommand ?? new MvxAsyncCommand<FondoItemViewModel>(
                       async (_fondo) => await ExecuteSeleccionarFondoCommand(_fondo),
                       _fondo => CanExecuteSeleccionarFondoCommand(),
                       allowConcurrentExecutions: false);
                return _seleccionarFondoCommand;
            }
        }

        private async Task ExecuteSeleccionarFondoCommand(FondoItemViewModel _fondo)
        {
            try
            {
                // Clearing only the visible list is enough to keep a single selection, because the
                // filter in UpdateListadoFondos always keeps selected items, so the previous
                // choice is among them.
                foreach (var fondo in Fondos)
                {
                    fondo.Seleccionado = false;
                }

                _fondo.Seleccionado = true;
                FondoSeleccionado = _fondo;

            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
        }

        private bool CanExecuteSeleccionarFondoCommand()
        {
            return true;
        }

        private string nombre;
        public string Nombre
        {
            get
            {
                return nombre;
            }
            set
            {
                SetProperty(ref nombre, value);
                UpdateListadoFondos(nombre);
            }
        }

        private List<FondoItemViewModel> _fondos { get;  set; }

        private void UpdateListadoFondos(string texto)
        {
            try
            {
                // An item stays when its Nombre contains the search text, with both run through
                // QuitarAcentuacion, lowercased and trimmed, or when it is selected; for example,
                // text "  RENTA " becomes "renta" and keeps "Fondo Renta Fija", and an empty text
                // keeps every item because IndexOf of an empty string returns 0.
                Fondos = _fondos.Where(f => f.Nombre.QuitarAcentuacion().ToLower().Trim().IndexOf(texto.QuitarAcentuacion().ToLower().Trim()) >= 0 || f.Seleccionado).ToList();
            }
            catch (Exception exc)
            {
                HandleTalvotixError(exc);
            }
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand = _continuarCommand ??
                new MvxAsyncCommand(
                  async () => await ExecuteContinuarCommand(),
                  () => CanExecuteContinuarCommand(),
                  allowConcurrentExecutions: false);

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Closing with FondoSeleccionado hands the chosen fund back, as this screen's
                // result, to the view model that opened it.
                await _navigationService.Close(this, FondoSeleccionado);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return FondoSeleccionado != null;
        }
    }

    /// <summary>
    /// Input for the confirmation screen: the operation id used there to fetch the receipt, the
    /// transaction id, and the transfer being confirmed.
    /// </summary>
    public class TraspasarFondoInversionConfirmacionViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public TraspasarFondoInversionItemViewModel Traspaso { get; set; }
    }

}
