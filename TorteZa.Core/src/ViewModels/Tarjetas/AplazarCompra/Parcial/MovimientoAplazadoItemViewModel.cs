/*
 * Holds one deferred-purchase row as bindable properties, each kept in a private field and set
 * through SetProperty. A row is either built empty and filled by assignment, or copied from
 * another row with the copy constructor. The copy stays linked to its source through the shared
 * Importe and Aplazamiento objects. Dates are kept twice, as a DateTime and as display text, and
 * nothing here derives one from the other.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.ViewModels.Tarjetas.AplazarCompra;
using System;

namespace TorteZa.Core.ViewModels.Tarjetas.AplazarCompra.Parcial
{
    /// <summary>
    /// One row in the deferred-purchase list, with a selection flag and the simulated financing
    /// attached once known.
    /// </summary>
    public class MovimientoAplazadoItemViewModel : ParcialBaseViewModel
    {

        #region Atributos
        private string _numeroMovimiento;
        private string _establecimiento;
        private string _concepto;
        /// <summary>
        /// Until they are assigned, _fechaOperacion and _fechaContable hold default(DateTime),
        /// which is 01/01/0001.
        /// </summary>
        private DateTime _fechaOperacion;
        private string _fechaOperacionStr;
        private DateTime _fechaContable;
        private string _fechaContableStr;
        private AmountViewModel _importe;
        private bool _seleccionado;
        private SimularFinanciacionMovimientoAplazarResponse _datosOperacionFinanciada;
        private string[] _aplazamiento;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every string and the array null, both dates at default(DateTime) and Seleccionado
        /// false, so callers must fill the row through the setters.
        /// </summary>
        public MovimientoAplazadoItemViewModel() { }
        /// <summary>
        /// Copy constructor that copies only the descriptive fields. Seleccionado,
        /// DatosOperacionFinanciada and FechaContableStr start at their defaults in the copy.
        /// </summary>
        public MovimientoAplazadoItemViewModel(MovimientoAplazadoItemViewModel me)
        {
            // Passing null as me throws NullReferenceException here, before any property is set.
            // Values are assigned through the setters, so each one goes through SetProperty just
            // as a later edit would.
            this.NumeroMovimiento = me.NumeroMovimiento;
            this.Establecimiento = me.Establecimiento;
            this.Concepto = me.Concepto;
            this.FechaOperacion = me.FechaOperacion;
            this.FechaOperacionStr = me.FechaOperacionStr;
            this.FechaContable = me.FechaContable;
            // Importe and Aplazamiento are references, so the copy shares the same AmountViewModel
            // and array with the source.
            this.Importe = me.Importe;
            this.Aplazamiento = me.Aplazamiento;
        }
        #endregion
        public string NumeroMovimiento
        {
            get => _numeroMovimiento;
            set
            {
                SetProperty(ref _numeroMovimiento, value);
            }
        }
        public string Establecimiento
        {
            get => _establecimiento;
            set
            {
                SetProperty(ref _establecimiento, value);
            }
        }
        public string Concepto
        {
            get => _concepto;
            set
            {
                SetProperty(ref _concepto, value);
            }
        }
        public DateTime FechaOperacion
        {
            get => _fechaOperacion;
            set
            {
                SetProperty(ref _fechaOperacion, value);
            }
        }
        /// <summary>
        /// This display text is separate from FechaOperacion, and setting either one does not
        /// update the other.
        /// </summary>
        public string FechaOperacionStr
        {
            get => _fechaOperacionStr;
            set
            {
                SetProperty(ref _fechaOperacionStr, value);
            }
        }
        public DateTime FechaContable
        {
            get => _fechaContable;
            set
            {
                SetProperty(ref _fechaContable, value);
            }
        }
        public string FechaContableStr
        {
            get => _fechaContableStr;
            set
            {
                SetProperty(ref _fechaContableStr, value);
            }
        }
        public AmountViewModel Importe
        {
            get => _importe;
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        /// <summary>
        /// Setting this flag does nothing else in this class, and DatosOperacionFinanciada is
        /// neither cleared nor filled when it changes.
        /// </summary>
        public bool Seleccionado
        {
            get => _seleccionado;
            set
            {
                SetProperty(ref _seleccionado, value);
            }
        }
        public SimularFinanciacionMovimientoAplazarResponse DatosOperacionFinanciada
        {
            get => _datosOperacionFinanciada;
            set
            {
                SetProperty(ref _datosOperacionFinanciada, value);
            }
        }
        /// <summary>
        /// Only assigning a new array goes through this setter. Changing an element of the current
        /// array does not, and in a copied row that change is also seen by the source row.
        /// </summary>
        public string[] Aplazamiento
        {
            get => _aplazamiento;
            set
            {
                SetProperty(ref _aplazamiento, value);
            }
        }
    }
}
