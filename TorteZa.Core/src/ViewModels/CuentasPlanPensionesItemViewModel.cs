/*
 * Holds the display state of one pension-plan account row. Editable fields, the selection flag and
 * the commands go through the base SetProperty. The nested plans, the grouped orders and
 * movements, the holder and the associated account are internal-set auto-properties, so they can
 * only be filled from inside this assembly. Each command is typed to receive an instance of this
 * class, so a bound view can pass the row itself as the parameter.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    public class CuentasPlanPensionesItemViewModel : ParcialBaseViewModel
    {
        #region Private variables
        /// <summary>
        /// These backing fields are assigned only through SetProperty in the matching setters, so
        /// writing one directly bypasses whatever SetProperty does on change.
        /// </summary>
        private string _Nombre;
        private string _Alias;
        private string _Numero;
        private AmountViewModel _Saldo;
        private bool _EsOperable;
        private AmountViewModel _AportacionMaximaAnual;
        #endregion

        #region Public properties

        public string Nombre
        {
            get => _Nombre;
            set => SetProperty(ref _Nombre, value);
        }
        public string Alias
        {
            get => _Alias;
            set => SetProperty(ref _Alias, value);
        }
        public string Numero
        {
            get => _Numero;
            set => SetProperty(ref _Numero, value);
        }
        public AmountViewModel Saldo
        {
            get => _Saldo;
            set => SetProperty(ref _Saldo, value);
        }
        public bool EsOperable
        {
            get => _EsOperable;
            set => SetProperty(ref _EsOperable, value);
        }
        public AmountViewModel AportacionMaximaAnual
        {
            get => _AportacionMaximaAnual;
            set => SetProperty(ref _AportacionMaximaAnual, value);
        }

        public bool Seleccionada { 
            get => _Seleccionada;
            set => SetProperty(ref _Seleccionada, value);
        }
        private bool _Seleccionada;
        /// <summary>
        /// Assigned from outside like any other property; until something sets it, it is null and
        /// the view has no command to run.
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> MostrarMenuCuentaPlanPensionesoCommand
        {
            get => _mostrarMenuCuentaPlanPensionesCommand;
            set => SetProperty(ref _mostrarMenuCuentaPlanPensionesCommand, value);
        }
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _mostrarMenuCuentaPlanPensionesCommand;
        /// <summary>
        /// The menu visibility flag is kept apart from the command, and nothing in this class sets
        /// it when the command runs.
        /// </summary>
        public bool MostrarMenuCuentaPlanPensionesVisible
        {
            get => _mostrarMenuCuentaPlanPensionesVisible;
            set => SetProperty(ref _mostrarMenuCuentaPlanPensionesVisible, value);
        }
        private bool _mostrarMenuCuentaPlanPensionesVisible;

        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> VerDetalleCuentaPlanPensionesCommand
        {
            get => _VerDetalleCuentaPlanPensionesCommand;
            set => SetProperty(ref _VerDetalleCuentaPlanPensionesCommand, value);
        }

        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _VerDetalleCuentaPlanPensionesCommand;
        public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> MasInformacionCuentaPlanPensionesCommand
        {
            get => _masInformacionCuentaPlanPensionesCommand;
            set => SetProperty(ref _masInformacionCuentaPlanPensionesCommand, value);
        }
        private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _masInformacionCuentaPlanPensionesCommand;
        /// <summary>
        /// These are internal-set auto-properties with no change notification, so a later
        /// assignment does not reach a view that has already read them.
        /// </summary>
        public string VerDetalle { get; internal set; }
        public string MasInformacion { get; internal set; }
        #endregion
        #region Properties
        public string CuentaAsociada { get; internal set; }
        /// <summary>
        /// Declared only as IList, so unlike Ordenes and Movimientos the type promises no
        /// collection-change events; each of these collections stays null until it is assigned.
        /// </summary>
        public IList<PlanPensionesItemViewModel> PlanesPensiones { get; internal set; }
        /// <summary>
        /// Adding or removing groups raises ObservableCollection change events, but replacing the
        /// whole collection through this internal setter raises none.
        /// </summary>
        public ObservableCollection<ItemGroup<OrdenPlanPensionesItemViewModel>> Ordenes { get; internal set; }
        public ObservableCollection<ItemGroup<MovimientosPlanPensionesItemViewModel>> Movimientos { get; internal set; }
        public TitularDto Titular { get; internal set; }

        #endregion
    }
}
