/*
 * Drives the second wizard step, choosing a fund, and the two tabs that switch between the bank's
 * own funds and funds from other managers. A tab command resets the families being left, clears
 * the amount and swaps Familias for a copy of FondosTalvotix or OtrasGestoras. VerFondosCommand
 * opens the search screen for one family. From the fund it returns, it updates FondoSeleccionado
 * and the family's shown fund name through ResetFamilias. FondoSeleccionado's setter derives the
 * minimum purchase amount and re-checks the next-step and purchase commands, and
 * SiguienteFondosCommand opens the amount section.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross.Base;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public partial class CompraFondoInversionViewModel
    {
        #region Fondos

        private IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> _eliminarFondoSeleccionadoCommand;
        /// <summary>
        /// Every family item built in MappingFondosFamilias shares this command. The argument is
        /// the family whose fund is being removed.
        /// </summary>
        public IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> EliminarFondoSeleccionadoCommand => _eliminarFondoSeleccionadoCommand ??
            (_eliminarFondoSeleccionadoCommand = new MvxAsyncCommand<CompraFondoInversionFamiliasViewModel>(async (param) => await ExecuteEliminarFondoSeleccionadoCommand(param), (param) => CanExecuteEliminarFondoSeleccionadoCommand()));

        private async Task ExecuteEliminarFondoSeleccionadoCommand(CompraFondoInversionFamiliasViewModel param)
        {
            try
            {
                // Clearing FondoSeleccionado also sets ImporteMinimoOperacion to null and disables
                // the Siguiente and Comprar commands through its setter.
                FondoSeleccionado = null;
                var familiaFondos = Familias;
                if (familiaFondos == null)
                    return;

                // Select is used only for its side effect, and ToList forces the lazy query to
                // run; without it no name would be cleared. Only families whose Familia equals the
                // argument's lose their shown fund name.
                familiaFondos.Where(f => f.Familia == param.Familia)
                    .Select(f =>
                    {
                        f.NombreFondoSeleccionado = string.Empty;
                        return f;
                    }).ToList();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteEliminarFondoSeleccionadoCommand()
        {
            return true;
        }


        #region Familias
        private IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> _verFondosCommand;
        public IMvxAsyncCommand<CompraFondoInversionFamiliasViewModel> VerFondosCommand
        {
            get
            {
                return _verFondosCommand ?? (_verFondosCommand = new MvxAsyncCommand<CompraFondoInversionFamiliasViewModel>(async (familiaFondos) => await ExecuteVerFondosCommand(familiaFondos), (familiaFondos) => CanExecuteVerFondosCommand()));
            }
        }

        private async Task ExecuteVerFondosCommand(CompraFondoInversionFamiliasViewModel familiaFondos)
        {
            try
            {
                var args = new CompraFondoInversionBuscadorViewModelArgs { Fondos = familiaFondos, FondoSeleccionado = FondoSeleccionado };
                // Awaits the search screen's result: the fund picked there, or null when the
                // screen closes without a choice.
                var fondo = await _navigationService.Navigate<CompraFondoInversionBuscadorViewModel, CompraFondoInversionBuscadorViewModelArgs, FondoItemViewModel>(args);

                if (fondo != null)
                {
                    // A pick from a different family resets every family's name and flags and
                    // clears FondoSeleccionado before the new fund is stored. So does a first pick
                    // while nothing is selected, because null differs from any non-null Familia.
                    if (FondoSeleccionado?.Familia != familiaFondos.Familia)
                    {
                        ResetFamilias();
                    }
                }

                // Closing the search without a choice keeps the current fund. Otherwise the
                // returned fund becomes FondoSeleccionado, or null when nothing was ever chosen.
                // The amount is then cleared and disabled because ImporteMinimoOperacion has just
                // been recomputed for that fund.
                if (fondo == null && FondoSeleccionado != null)
                {
                    fondo = FondoSeleccionado;
                }
                else
                { 
                    FondoSeleccionado = fondo;

                    Importe = ImporteStr = ImporteMinimo = string.Empty;
                    ImporteEnabled = false;
                }

                if (fondo != null)
                {
                    // Writes the fund's name onto its family. In the keep branch, if the search
                    // was opened on another family, the double Familia match in ResetFamilias
                    // finds nothing. Example: a fund from family A is kept and the search on B is
                    // cancelled; A still shows the name and B stays blank.
                    ResetFamilias(familiaFondos, FondoSeleccionado);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Works in two modes. If either argument is null, it clears every family's shown name,
        /// every fund's Seleccionado flag and FondoSeleccionado. If both are given, it only sets
        /// the fund name on families whose Familia equals both the family's and the fund's, and
        /// leaves other families as they were.
        /// </summary>
        private void ResetFamilias(CompraFondoInversionFamiliasViewModel familiaFondos = null, FondoItemViewModel fondoSeleccionado = null)
        {
            if (fondoSeleccionado == null || familiaFondos == null)
            {
                var list = Familias;
                if (list != null)
                {
                    // Select plus ToList runs this loop purely for its side effects. A family with
                    // a null FondoValores still loses its name but has no fund flags to clear.
                    list.Select(f =>
                    {
                        f.NombreFondoSeleccionado = string.Empty;
                        var lfv = f.FondoValores;
                        if (lfv == null)
                            return f;

                        lfv.Select(fv =>
                        {
                            fv.Seleccionado = false;
                            return fv;
                        }).ToList();
                        return f;
                    }).ToList();
                }

                FondoSeleccionado = null;
                return;
            }

            // Both arguments are non-null here, so the match only requires that the fund belongs
            // to the family that was passed.
            Familias?.Where(f => f.Familia == familiaFondos?.Familia && f.Familia == fondoSeleccionado?.Familia)
                    .Select(f =>
                    {
                        f.NombreFondoSeleccionado = fondoSeleccionado.Nombre;
                        return f;
                    }).ToList();
        }

        private bool CanExecuteVerFondosCommand()
        {
            return true;
        }


        private List<CompraFondoInversionFamiliasViewModel> familias;
        /// <summary>
        /// The list the view shows. The tab commands replace it with a new list instead of editing
        /// it, so SetProperty raises the change.
        /// </summary>
        public List<CompraFondoInversionFamiliasViewModel> Familias
        {
            get => familias;
            set => SetProperty(ref familias, value);
        }
        #endregion

        #region Tabs

        private bool tabFondosTalvotixSeleccionado;
        public bool TabFondosTalvotixSeleccionado
        {
            get => tabFondosTalvotixSeleccionado;
            set => SetProperty(ref tabFondosTalvotixSeleccionado, value);
        }

        private bool tabOtrasGestorasSeleccionado;
        public bool TabOtrasGestorasSeleccionado
        {
            get => tabOtrasGestorasSeleccionado;
            set => SetProperty(ref tabOtrasGestorasSeleccionado, value);
        }



        private IMvxAsyncCommand _seleccionarTabFondosTalvotixCommand;
        public IMvxAsyncCommand SeleccionarTabFondosTalvotixCommand => _seleccionarTabFondosTalvotixCommand ??
            (_seleccionarTabFondosTalvotixCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabFondosTalvotixCommand(), () => CanExecuteSeleccionarTabFondosTalvotixCommand()));

        private async Task ExecuteSeleccionarTabFondosTalvotixCommand()
        {
            try
            {                
                TabOtrasGestorasSeleccionado = false;
                TabFondosTalvotixSeleccionado = true;
                // ResetFamilias runs before the swap, so it clears the names, flags and
                // FondoSeleccionado of the tab being left.
                ResetFamilias();
                ImporteEnabled = false;
                Importe = string.Empty;
                ImporteMinimo = string.Empty;
                ImporteStr = string.Empty;
                // The new list holds the same item instances, so state set on items in Familias
                // also changes FondosTalvotix. If FondosTalvotix was never loaded, the List
                // constructor throws ArgumentNullException and the catch handles it.
                this.Familias = new List<CompraFondoInversionFamiliasViewModel>(this.FondosTalvotix);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarTabFondosTalvotixCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _seleccionarTabOtrasGestorasCommand;
        public IMvxAsyncCommand SeleccionarTabOtrasGestorasCommand => _seleccionarTabOtrasGestorasCommand ??
            (_seleccionarTabOtrasGestorasCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabOtrasGestorasCommand(), () => CanExecuteSeleccionarTabOtrasGestorasCommand()));

        private async Task ExecuteSeleccionarTabOtrasGestorasCommand()
        {
            try
            {
                TabFondosTalvotixSeleccionado = false;
                TabOtrasGestorasSeleccionado = true;
                // Mirrors the bank tab command but uses OtrasGestoras. LoadData also runs this
                // command, to open on this tab or to preselect another manager's fund.
                ResetFamilias();
                ImporteEnabled = false;
                Importe = string.Empty;
                ImporteMinimo = string.Empty;
                ImporteStr = string.Empty;
                // The same shared-instance copy as the bank tab, here over OtrasGestoras.
                this.Familias = new List<CompraFondoInversionFamiliasViewModel>(this.OtrasGestoras);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarTabOtrasGestorasCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _siguienteFondosCommand;
        public IMvxAsyncCommand SiguienteFondosCommand
        {
            get
            {
                return _siguienteFondosCommand ?? (_siguienteFondosCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteFondosCommand(), () => CanExecuteSiguienteFondosCommand()));
            }
        }

        private async Task ExecuteSiguienteFondosCommand()
        {
            try
            {
                ImporteEnabled = true;
                ImporteExpanded = true;
                // Clearing Importe through its setter also clears ImporteStr and re-checks
                // ComprarFondoCommand. ImporteMinimo is cleared separately because
                // ValidarImporteMinimo leaves it alone when the amount is empty.
                Importe = string.Empty;
                ImporteMinimo = string.Empty;
                ImporteStr = string.Empty;
                // Sends analytics step 2, which reads CuentaSeleccionada and _flat.
                RegistrarFlatFondoSeleccionado();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteFondosCommand()
        {
            return FondoSeleccionado != null;
        }

        private FondoItemViewModel fondoSeleccionado;
        public FondoItemViewModel FondoSeleccionado
        {
            get => fondoSeleccionado;
            set
            {
                SetProperty(ref fondoSeleccionado, value);
                // Raised on every set. ComprarFondoCommand is re-checked once more by the
                // ImporteMinimoOperacion setter below.
                SiguienteFondosCommand.RaiseCanExecuteChanged();
                ComprarFondoCommand.RaiseCanExecuteChanged();
                if (value != null)
                {
                    // Uses the initial-subscription minimum when it has a value, else the general
                    // one. Example: ImporteMinimoSuscripcionInicial null and
                    // ImporteMinimoSuscripcion 100 give an AmountViewModel of 100 €; with an
                    // initial minimum of 500, that 500 is used.
                    var imporVal = value.ImporteMinimoSuscripcionInicial.GetValueOrDefault(value.ImporteMinimoSuscripcion);
                    ImporteMinimoOperacion = new AmountViewModel(Convert.ToDouble(imporVal), "€");
                }
                else
                {
                    // With no fund there is no minimum, which ValidarImporteMinimo and
                    // CanExecuteComprarFondoCommand treat as no lower bound.
                    ImporteMinimoOperacion = null;
                }
            }
        }

        #endregion

        #endregion
    }
}
