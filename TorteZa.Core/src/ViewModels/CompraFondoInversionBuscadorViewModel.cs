/*
 * Lets the user pick one investment fund from a family handed in by the previous step, filter the
 * list by typed text, and get the chosen fund back when the view closes. Initialize copies the
 * incoming funds into two lists: _fondos keeps the full set, and Fondos is what the view shows.
 * UpdateListadoFondos rebuilds Fondos whenever Nombre changes. Each item is given this view
 * model's SeleccionarFondoCommand, so tapping an item clears the other flags, marks that item and
 * sets FondoSeleccionado, which enables ContinuarCommand. Both ContinuarCommand and a cancel close
 * the view and return FondoSeleccionado.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// Input for the picker: Fondos supplies the family name (Familia) and the items
	/// (FondoValores). FondoSeleccionado, when set, is matched by Nombre to preselect an item.
	/// </summary>
	public class CompraFondoInversionBuscadorViewModelArgs
	{
        public CompraFondoInversionFamiliasViewModel Fondos { get; set; }
        public FondoItemViewModel FondoSeleccionado { get; set; }
	}

    public class CompraFondoInversionBuscadorViewModel : BaseReturnableWizardViewModel<CompraFondoInversionBuscadorViewModelArgs, FondoItemViewModel>
	{
        /// <summary>
        /// Full, unfiltered list. UpdateListadoFondos always filters from this list, so narrowing
        /// the text never drops items from later searches.
        /// </summary>
        private List<FondoItemViewModel> _fondos { get; set; }
        private List<FondoItemViewModel> fondos;
        public List<FondoItemViewModel> Fondos
        {
            get { return fondos; }
            set { SetProperty(ref fondos, value); }
        }

        private FondoItemViewModel fondoSeleccionado;
        public FondoItemViewModel FondoSeleccionado
        {
            get { return fondoSeleccionado; }
            set
            {
                SetProperty(ref fondoSeleccionado, value);
                // ContinuarCommand is enabled only while a fund is selected, so its state must be
                // re-read after each change here.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string nombreFamilia;
        public string NombreFamilia
        {
            get { return nombreFamilia; }
            set { SetProperty(ref nombreFamilia, value); }
        }

        #region SeleccionarFondoCommand
        private IMvxAsyncCommand<FondoItemViewModel> _seleccionarFondoCommand;
        public IMvxAsyncCommand<FondoItemViewModel> SeleccionarFondoCommand
        {
            get
            {
                return _seleccionarFondoCommand ??= new MvxAsyncCommand<FondoItemViewModel>(
                    async (_fondo) =>
                    {
                        await ExecuteSeleccionarFondoCommand(_fondo);
                    },
                    (_fondo) =>
                    {
                        return CanExecuteSeleccionarFondoCommand();
                    });
            }
        }

        private async Task ExecuteSeleccionarFondoCommand(FondoItemViewModel _fondo)
        {
            try
            {
                // Only the shown list is cleared, but the filter always keeps items that have
                // Seleccionado set, so the previous choice is in it.
                foreach (var fondo in Fondos)
                {
                    fondo.Seleccionado = false;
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
        #endregion

        #region Propiedades
        private string nombre;
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                SetProperty(ref this.nombre, value);
                UpdateListadoFondos(this.nombre);
            }
        }
        #endregion
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                NombreFamilia = InputParameter?.Fondos?.Familia;
                // The two lists are separate but hold the same item objects, so a Seleccionado
                // flag set through one is seen through the other.
                _fondos = InputParameter?.Fondos?.FondoValores?.ToList();
                Fondos = InputParameter?.Fondos?.FondoValores?.ToList();

                // With no funds to show, the screen closes itself at once.
                if (Fondos != null && Fondos.Any())
                {
                    foreach (var item in Fondos)
                    {
                        // Item taps go to this screen's command, which keeps a single selection
                        // across the list.
                        item.SeleccionarFondoCommand = this.SeleccionarFondoCommand;
                    }
                }
                else
                    await _navigationService.Close(this);


                if (InputParameter?.FondoSeleccionado != null)
                {
                    // ToList forces the lazy Select to run. Every item with a matching Nombre is
                    // flagged, while FondoSeleccionado takes only the first match.
                    Fondos.Where(f => f.Nombre == InputParameter.FondoSeleccionado.Nombre).Select(f => { f.Seleccionado = true; return f; }).ToList();
                    FondoSeleccionado = Fondos.FirstOrDefault(f => f.Nombre == InputParameter.FondoSeleccionado.Nombre);
                }
                else
                {
                    // Without a previous choice, the flags are cleared on both lists so that no
                    // item starts out marked.
                    _fondos.Select(f => { f.Seleccionado = false; return f; }).ToList();
                    Fondos.Select(f => { f.Seleccionado = false; return f; }).ToList();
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

        private void UpdateListadoFondos(string texto)
        {
            try
            {
                // Keeps an item if its Nombre contains the text anywhere, after both pass through
                // QuitarAcentuacion, ToLower and Trim, or if the item is selected. Empty text
                // keeps every item, because IndexOf of an empty string returns 0.
                Fondos = _fondos.Where(f => f.Nombre.QuitarAcentuacion().ToLower().Trim().IndexOf(texto.QuitarAcentuacion().ToLower().Trim()) >= 0 || f.Seleccionado).ToList();
            }
            catch (Exception ex)
            {
#pragma warning disable 4014
                // The error handler's task is not awaited, because a property setter calls this
                // method synchronously.
                HandleTalvotixError(ex, false);
#pragma warning restore 4014
            }
        }

        #region ContinuarCommand
        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteContinuarCommand();
                    },
                    () =>
                    {
                        return CanExecuteContinuarCommand();
                    });
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Closes the picker and hands the chosen fund back to the caller as the result.
                await _navigationService.Close(this, FondoSeleccionado);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return FondoSeleccionado != null;
        }
        #endregion

        public override async Task<bool> OnCancelRequested()
        {
            // A cancel also returns FondoSeleccionado, so a preselected or just-picked fund
            // survives it. The value is null when nothing was chosen.
            return await _navigationService.Close(this, FondoSeleccionado);            
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
    }
}
