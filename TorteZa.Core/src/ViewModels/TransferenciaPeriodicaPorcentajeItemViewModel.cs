/*
 * Represents one savings method attached to a goal, for example a periodic transfer or card
 * rounding, as a bindable list row. Most values come in pairs: a raw field and a matching Str
 * text, both set by the owner. The only logic is in the Tipo setter, which chooses the Descripcion
 * text from the method type. The edit, delete and menu commands are assigned from outside and
 * receive the item itself as their parameter.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciaPeriodicaPorcentajeItemViewModel : ParcialBaseViewModel
    {
        public TransferenciaPeriodicaPorcentajeItemViewModel()
        {
        }


        private Guid id;

        public Guid Id
        {
            get { return id; }
            set { SetProperty(ref id, value); }
        }

        private EstadoMetodoAhorro estado;

        public EstadoMetodoAhorro Estado
        {
            get { return estado; }
            set { SetProperty(ref estado, value); }
        }

        private DateTime fechaCreacion;

        public DateTime FechaCreacion
        {
            get { return fechaCreacion; }
            set { SetProperty(ref fechaCreacion, value); }
        }

        private DateTime? fechaModificacion;

        public DateTime? FechaModificacion
        {
            get { return fechaModificacion; }
            set { SetProperty(ref fechaModificacion, value); }
        }

        /// <summary>
        /// Tipo is the only property whose setter does more than store a value.
        /// </summary>
        private TipoMetodoAhorro tipo;

        public TipoMetodoAhorro Tipo
        {
            get { return tipo; }
            set
            {
                // SetProperty runs before Descripcion is assigned. Descripcion is rewritten on
                // every assignment to Tipo, even when Tipo does not change.
                SetProperty(ref tipo, value);

                // REDONDEO maps to "Redondeo de tarjeta", and every other type maps to "Ahorro
                // periódico". A custom Descripcion must therefore be set after Tipo, or assigning
                // Tipo will overwrite it.
                if (value == TipoMetodoAhorro.REDONDEO)
                    Descripcion = "Redondeo de tarjeta";
                else
                    Descripcion = "Ahorro periódico";

            }
        }

        /// <summary>
        /// FechaInicio and FechaCumplir are strings, not dates, and nothing here parses them or
        /// fills their Str counterparts.
        /// </summary>
        private string fechaInicio;

        public string FechaInicio
        {
            get { return fechaInicio; }
            set { SetProperty(ref fechaInicio, value); }
        }

        private string fechaInicioStr;

        public string FechaInicioStr
        {
            get { return fechaInicioStr; }
            set { SetProperty(ref fechaInicioStr, value); }
        }

        private string fechaCumplir;

        public string FechaCumplir
        {
            get { return fechaCumplir; }
            set { SetProperty(ref fechaCumplir, value); }
        }

        private string fechaCumplirStr;

        public string FechaCumplirStr
        {
            get { return fechaCumplirStr; }
            set { SetProperty(ref fechaCumplirStr, value); }
        }

        private string descripcionStr;

        public string DescripcionStr
        {
            get { return descripcionStr; }
            set { SetProperty(ref descripcionStr, value); }
        }

        private string _CuentaAsociada;

        public string CuentaAsociada
        {
            get { return _CuentaAsociada; }
            set { SetProperty(ref _CuentaAsociada, value); }
        }

        private string _CuentaAsociadaStr;

        public string CuentaAsociadaStr
        {
            get { return _CuentaAsociadaStr; }
            set { SetProperty(ref _CuentaAsociadaStr, value); }
        }

        private AmountViewModel _Importe;

        public AmountViewModel Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        private string _ImporteStr;

        public string ImporteStr
        {
            get { return _ImporteStr; }
            set { SetProperty(ref _ImporteStr, value); }
        }

        private string _Periodicidad;

        public string Periodicidad
        {
            get { return _Periodicidad; }
            set { SetProperty(ref _Periodicidad, value); }
        }

        private string _PeriodicidadStr;

        public string PeriodicidadStr
        {
            get { return _PeriodicidadStr; }
            set { SetProperty(ref _PeriodicidadStr, value); }
        }

        /// <summary>
        /// The item commands start null and are typed to take this item as their parameter.
        /// </summary>
        private IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> _EditarMetodoAhorroCommand;

        public IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> EditarMetodoAhorroCommand
        {
            get { return _EditarMetodoAhorroCommand; }
            set { SetProperty(ref _EditarMetodoAhorroCommand, value); }
        }

        private IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> _EliminarMetodoAhorroCommand;

        public IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> EliminarMetodoAhorroCommand
        {
            get { return _EliminarMetodoAhorroCommand; }
            set { SetProperty(ref _EliminarMetodoAhorroCommand, value); }
        }

        private IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> _MostrarMenuCommand;

        public IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> MostrarMenuCommand
        {
            get { return _MostrarMenuCommand; }
            set { SetProperty(ref _MostrarMenuCommand, value); }
        }

        /// <summary>
        /// MostrarMenuVisible is a plain flag. Nothing in this class toggles it when
        /// MostrarMenuCommand runs.
        /// </summary>
        private bool _MostrarMenuVisible;

        public bool MostrarMenuVisible
        {
            get { return _MostrarMenuVisible; }
            set { SetProperty(ref _MostrarMenuVisible, value); }
        }

        private string _PorcentajeStr;

        public string PorcentajeStr
        {
            get { return _PorcentajeStr; }
            set { SetProperty(ref _PorcentajeStr, value); }
        }

        /// <summary>
        /// Porcentaje is stored as text. Any arithmetic on it must parse it first.
        /// </summary>
        private string _Porcentaje;

        public string Porcentaje
        {
            get { return _Porcentaje; }
            set { SetProperty(ref _Porcentaje, value); }
        }

        private string _LimiteStr;

        public string LimiteStr
        {
            get { return _LimiteStr; }
            set { SetProperty(ref _LimiteStr, value); }
        }

        private AmountViewModel _Limite;

        public AmountViewModel Limite
        {
            get { return _Limite; }
            set { SetProperty(ref _Limite, value); }
        }

        private AmountViewModel _AhorroTotalPeriodo;

        public AmountViewModel AhorroTotalPeriodo
        {
            get { return _AhorroTotalPeriodo; }
            set { SetProperty(ref _AhorroTotalPeriodo, value); }
        }

        private string _AhorroTotalPeriodoStr;

        public string AhorroTotalPeriodoStr
        {
            get { return _AhorroTotalPeriodoStr; }
            set { SetProperty(ref _AhorroTotalPeriodoStr, value); }
        }

        /// <summary>
        /// EditarStr, EliminarStr, EliminarVisible and TipoRedondeo have internal setters, so only
        /// this assembly can assign them. Assigning them, like Descripcion, TipoRedondeoStr and
        /// Acumulado, does not go through SetProperty.
        /// </summary>
        public string EditarStr { get; internal set; }
        public string EliminarStr { get; internal set; }

        /// <summary>
        /// Descripcion is also written by the Tipo setter, so the last of the two assignments wins.
        /// </summary>
        public string Descripcion { get; set; }

        public bool EliminarVisible { get; internal set; }

        public string TipoRedondeoStr { get; set; }

        public AmountViewModel Acumulado { get; set; }

        public string TipoRedondeo { get; internal set; }

        /// <summary>
        /// ImporteDiscreto and ImporteDiscretoVisible are set independently of Importe and
        /// ImporteStr.
        /// </summary>
        private string _importeDiscreto;

        public string ImporteDiscreto
        {
            get { return _importeDiscreto; }
            set { SetProperty(ref _importeDiscreto, value); }
        }

        private bool _ImporteDiscretoVisible;

        public bool ImporteDiscretoVisible
        {
            get { return _ImporteDiscretoVisible; }
            set { SetProperty(ref _ImporteDiscretoVisible, value); }
        }
    }
}
