/*
 * Bindable list entry for one pension-plan account. Its scalar display values, selection flag,
 * menu flag and commands go through SetProperty, so bound views refresh when they change. The
 * collections, texts and holder are plain auto-properties filled from inside the assembly. The
 * three commands are typed to receive an item of this class, and the code that assigns them
 * decides what each does for an entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CuentasPlanPensionesEmpleoItemViewModel : BaseParcialProductoPerfiladoItemViewModel
    {

        #region Campos Privados

        private String _Nombre;
        private AmountViewModel _Saldo;
        private bool _Seleccionada;
        private String _AportacionMaxText;
        private AmountViewModel _AportacionMax;
        private IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> _mostrarMenuCuentaPlanPensionesEmpleoCommand;
        private Boolean _mostrarMenuCuentaPlanPensionesEmpleoVisible;
        private IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> _verDetalleCuentaPlanPensionesEmpleoCommand;
        private IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> _masInformacionCuentaPlanPensionesEmpleoCommand;


        #endregion

        #region Propiedades
        public String Nombre { get => _Nombre; set => SetProperty(ref _Nombre, value); }
        public AmountViewModel Saldo { get => _Saldo; set => SetProperty(ref _Saldo, value); }
        /// <summary>
        /// Raises a notification on change, so a list can reflect selection without rebuilding the
        /// item.
        /// </summary>
        public bool Seleccionada { get => _Seleccionada; set => SetProperty(ref _Seleccionada, value); }
        public String AportacionMaxText { get => _AportacionMaxText; set => SetProperty(ref _AportacionMaxText, value); }
        public AmountViewModel AportacionMax { get => _AportacionMax; set => SetProperty(ref _AportacionMax, value); }
        /// <summary>
        /// These auto-properties with internal setters raise no change notification when
        /// reassigned, so they need their values before a view binds. Adding or removing items in
        /// the two observable collections still notifies.
        /// </summary>
        public IList<PlanPensionesEmpleoItemCard> PlanesPensionesEmpleo { get; internal set; }
        public ObservableCollection<ItemGroup<OrdenPlanPensionesEmpleoItemViewModel>> Ordenes { get; internal set; }
        public ObservableCollection<ItemGroup<MovimientosPlanPensionesEmpleoItemViewModel>> Movimientos { get; internal set; }

        public String VerDetalle { get; internal set; }

        /// <summary>
        /// Assigned from outside. SetProperty notifies only when a different command instance is
        /// set, so a bound control picks up a replacement command.
        /// </summary>
        public IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> MostrarMenuCuentaPlanPensionesEmpleoCommand
        {
            get { return _mostrarMenuCuentaPlanPensionesEmpleoCommand; }
            set { SetProperty(ref _mostrarMenuCuentaPlanPensionesEmpleoCommand, value); }
        }

        /// <summary>
        /// Nothing in this class toggles this flag, so whoever handles the menu command has to set
        /// it.
        /// </summary>
        public Boolean MostrarMenuCuentaPlanPensionesEmpleoVisible
        {
            get { return _mostrarMenuCuentaPlanPensionesEmpleoVisible; }
            set { SetProperty(ref _mostrarMenuCuentaPlanPensionesEmpleoVisible, value); }
        }

        public IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> VerDetalleCuentaPlanPensionesEmpleoCommand
        {
            get { return _verDetalleCuentaPlanPensionesEmpleoCommand; }
            set { SetProperty(ref _verDetalleCuentaPlanPensionesEmpleoCommand, value); }
        }

        public IMvxAsyncCommand<CuentasPlanPensionesEmpleoItemViewModel> MasInformacionCuentaPlanPensionesEmpleoCommand
        {
            get { return _masInformacionCuentaPlanPensionesEmpleoCommand; }
            set { SetProperty(ref _masInformacionCuentaPlanPensionesEmpleoCommand, value); }
        }

        public String MasInformacion { get; internal set; }

        public String CuentaAsociada { get; internal set; }
        /// <summary>
        /// The contract's TitularDto is exposed as-is, unlike amounts, which are wrapped in
        /// AmountViewModel.
        /// </summary>
        public TitularDto Titular { get; internal set; }
        #endregion
    }
}
