/*
 * Lets the user pick one destination fund from a family's list, narrow that list by typed text and
 * return the chosen fund on closing. Initialize builds two lists over the same fund items: an
 * unfiltered master list and the displayed list. It points each item's selection command at this
 * view model and restores a preselection matched by name. Selecting clears the displayed flags,
 * marks one item and enables continue. Typing a name rebuilds the displayed list from the master
 * list, and continue closes the view with the selected fund as its result.
 */
using MvvmCross.Commands;
using TorteZa.Core.Helpers;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using TorteZa.Core.Services;
using System.Linq;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the screen: the fund family whose funds are listed, and an optional fund to
    /// preselect by Nombre.
    /// </summary>
    public class TraspasarFondoExternoInversionBuscadorDestinoViewModelArgs
    {
        public CompraFondoInversionFamiliasViewModel Fondos { get; set; }
        public FondoItemViewModel FondoSeleccionado { get; set; }
    }

    public class TraspasarFondoExternoInversionBuscadorDestinoViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionBuscadorDestinoViewModelArgs, FondoItemViewModel>
    {
        #region Properties

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        private List<FondoItemViewModel> fondos;
        /// <summary>
        /// Unfiltered list kept for searching; it shares its item objects with the displayed list,
        /// so flags set through either list show in both.
        /// </summary>
        private List<FondoItemViewModel> _fondos { get; set; }
        private FondoItemViewModel fondoSeleccionado;
        private string nombreFamilia;

        #endregion
        public TraspasarFondoExternoInversionBuscadorDestinoViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                this.Title = GetLocalizedText("Title");

                this.NombreFamilia = this.InputParameter?.Fondos?.Familia;

                this._fondos = this.InputParameter?.Fondos?.FondoValores?.ToList();

                this.Fondos = this.InputParameter?.Fondos?.FondoValores?.ToList();

                // A missing or empty fund list closes the view instead of showing an empty picker.
                if (Fondos != null && Fondos.Any())
                {
                    foreach (var fondo in Fondos)
                    {
                        fondo.SeleccionarFondoCommand = this.SeleccionarFondoCommand;
                    }
                }
                else
                {
                    await _navigationService.Close(this);
                }

                // The Select lambdas only take effect because the trailing ToList enumerates them.
                if (this.InputParameter == null || this.InputParameter.FondoSeleccionado == null)
                {
                    _fondos.ToList().Select(f => { f.Seleccionado = false; return f; }).ToList();
                    Fondos.ToList().Select(f => { f.Seleccionado = false; return f; }).ToList();
                }
                else
                {
                    // Every fund whose name equals the preselected name is flagged, so duplicate
                    // names flag several items.
                    Fondos
                    .Where(f => f.Nombre == InputParameter.FondoSeleccionado.Nombre)
                    .Select(f => { f.Seleccionado = true; return f; }).ToList();

                    // The first fund marked as chosen is stored, which also re-raises the
                    // can-execute check for continue.
                    this.FondoSeleccionado = Fondos.FirstOrDefault(f => f.Nombre == InputParameter.FondoSeleccionado.Nombre);
                }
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

        #region Commands and Methods

        public List<FondoItemViewModel> Fondos
        {
            get => fondos; set => this.SetProperty(ref fondos, value);
        }

        public FondoItemViewModel FondoSeleccionado
        {
            get => fondoSeleccionado; set
            {
                this.SetProperty(ref fondoSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NombreFamilia
        {
            get => nombreFamilia; set => this.SetProperty(ref nombreFamilia, value);
        }
        private IMvxAsyncCommand<FondoItemViewModel> _seleccionarFondoCommand;

        /// <summary>
        /// Each item gets this one shared command and passes itself as the parameter.
        /// </summary>
        public IMvxAsyncCommand<FondoItemViewModel> SeleccionarFondoCommand => _seleccionarFondoCommand ?? (_seleccionarFondoCommand = new MvxAsyncCommand<FondoItemViewModel>(async (_fondo) => await ExecuteSeleccionarFondoCommand(_fondo), (_fondo) => CanExecuteSeleccionarFondoCommand()));

        private async Task ExecuteSeleccionarFondoCommand(FondoItemViewModel _fondo)
        {
            try
            {
                // Clearing only the displayed funds reaches every flagged item, because the filter
                // never hides a flagged one, so exactly the chosen fund stays flagged.
                foreach (var _f in Fondos)
                {
                    _f.Seleccionado = false;
                }
                _fondo.Seleccionado = true;
                FondoSeleccionado = _fondo;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarFondoCommand()
        {
            return true;
        }
        private string nombre;

        public string Nombre
        {
            get => nombre;
            set
            {
                this.SetProperty(ref nombre, value);
                // Every change to the search text refilters at once.
                UpdateListadoFondos(nombre);            
            }
        }

        private void UpdateListadoFondos(string texto)
        {
            try
            {
                // A fund matches when its name, after QuitarAcentuacion, lower-casing and
                // trimming, contains the text prepared the same way; for example, text made only
                // of spaces trims to empty, IndexOf returns 0, and every fund is listed. A flagged
                // fund is kept even when it doesn't match.
                Fondos = _fondos
                  .Where(f =>
                  f.Nombre.QuitarAcentuacion().ToLower().Trim()
                  .IndexOf(texto.QuitarAcentuacion().ToLower().Trim()) >= 0 || f.Seleccionado)
                  .ToList();
            }
            catch (Exception ex)
            {
                HandleTalvotixError(ex);
            }
        }
        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Enabled only once a fund is chosen; the FondoSeleccionado setter re-raises this check.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The selected fund becomes the result handed back to whoever awaited this view.
                await _navigationService.Close(this, FondoSeleccionado);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return this.FondoSeleccionado != null;
        }
        #endregion
    }
}
