/*
 * Holds the data and per-row actions for one savings goal so that a view can bind to it. Every
 * settable property stores its value through the inherited SetProperty. The row's commands are not
 * built here: the owner assigns them, and each one receives the item itself as its parameter. The
 * only computed value is AvaibleLimitPercent, which turns ImporteAhorro and Importe into a
 * progress percentage between 0 and 100 that is safe to draw.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MetaItemViewModel : ParcialBaseViewModel
    {
        public MetaItemViewModel()
        {
        }

        private Guid id;
        public Guid Id
        {
            get { return id; }
            set { SetProperty(ref id, value); }
        }

        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set { SetProperty(ref isSelected, value); }
        }

        private string nombre;
        public string Nombre
        {
            get { return nombre; }
            set { SetProperty(ref nombre, value); }
        }

        private CategoriaEnum categoria;
        public CategoriaEnum Categoria
        {
            get { return categoria; }
            set { SetProperty(ref categoria, value); }
        }

        /// <summary>
        /// Importe is the denominator of AvaibleLimitPercent. When it is null, or its AmountValue
        /// is zero or below, the percentage is 0.
        /// </summary>
        private AmountViewModel importe;
        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }

        private AmountViewModel importeDecimales;
        public AmountViewModel ImporteDecimales
        {
            get { return importeDecimales; }
            set { SetProperty(ref importeDecimales, value); }
        }

        /// <summary>
        /// ImporteAhorro is the numerator of AvaibleLimitPercent. The calculation reads it with no
        /// null check, so it must be set whenever Importe has a positive AmountValue.
        /// </summary>
        private AmountViewModel importeAhorro;
        public AmountViewModel ImporteAhorro
        {
            get { return importeAhorro; }
            set { SetProperty(ref importeAhorro, value); }
        }

        private DateTime fechaObjetivo;
        public DateTime FechaObjetivo
        {
            get { return fechaObjetivo; }
            set { SetProperty(ref fechaObjetivo, value); }
        }

        private string nombreCategoria;
        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }

        private DateTime fechaInicio;
        public DateTime FechaInicio
        {
            get { return fechaInicio; }
            set { SetProperty(ref fechaInicio, value); }
        }

        private string periodicidad;
        public string Periodicidad
        {
            get { return periodicidad; }
            set { SetProperty(ref periodicidad, value); }
        }


        private string cuentaMeta;
        public string CuentaMeta
        {
            get { return cuentaMeta; }
            set { SetProperty(ref cuentaMeta, value); }
        }

        private string metodo;
        public string Metodo
        {
            get { return metodo; }
            set { SetProperty(ref metodo, value); }
        }

        private string iban;
        public string Iban
        {
            get { return iban; }
            set { SetProperty(ref iban, value); }
        }

        private string numCuenta;
        public string NumCuenta
        {
            get { return numCuenta; }
            set { SetProperty(ref numCuenta, value); }
        }

        private decimal creatorNici;
        public decimal CreatorNici
        {
            get { return creatorNici; }
            set { SetProperty(ref creatorNici, value); }
        }

        private EstadoMeta estado;
        public EstadoMeta Estado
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

        private DateTime fechaLimite;
        public DateTime FechaLimite
        {
            get { return fechaLimite; }
            set { SetProperty(ref fechaLimite, value); }
        }

        /// <summary>
        /// FechaModificacion is the only nullable date in this class, so it can stay null.
        /// </summary>
        private DateTime? fechaModificacion;
        public DateTime? FechaModificacion
        {
            get { return fechaModificacion; }
            set { SetProperty(ref fechaModificacion, value); }
        }

        private MetodosAhorroAsociados metodosAhorroAsociados;
        public MetodosAhorroAsociados MetodosAhorroAsociados
        {
            get { return metodosAhorroAsociados; }
            set { SetProperty(ref metodosAhorroAsociados, value); }
        }

        /// <summary>
        /// EditarMetaCommand is null until the owner assigns it, and a row bound before that has no
        /// action to run. Like the other two item commands, it is typed to take this item as its
        /// parameter.
        /// </summary>
        private IMvxAsyncCommand<MetaItemViewModel> editarMetaCommand;
        public IMvxAsyncCommand<MetaItemViewModel> EditarMetaCommand
        {
            get { return editarMetaCommand; }
            set { SetProperty(ref editarMetaCommand, value); }
        }

        private IMvxAsyncCommand<MetaItemViewModel> _seleccionarMetaCommand;
        public IMvxAsyncCommand<MetaItemViewModel> SeleccionarMetaCommand
        {
            get { return _seleccionarMetaCommand; }
            set { SetProperty(ref _seleccionarMetaCommand, value); }
        }

        private IMvxAsyncCommand<MetaItemViewModel> _mostrarMenuMetasCommand;
        public IMvxAsyncCommand<MetaItemViewModel> MostrarMenuMetasCommand
        {
            get { return _mostrarMenuMetasCommand; }
            set { SetProperty(ref _mostrarMenuMetasCommand, value); }
        }

        /// <summary>
        /// Nothing in this class derives FechaLimiteStr, ObjetivoStr or AhorroStr from FechaLimite,
        /// Importe or ImporteAhorro. Code that changes a raw value must also update its text.
        /// </summary>
        private string fechaLimiteStr;
        public string FechaLimiteStr
        {
            get { return fechaLimiteStr; }
            set { SetProperty(ref fechaLimiteStr, value); }
        }

        private string objetivoStr;
        public string ObjetivoStr
        {
            get { return objetivoStr; }
            set { SetProperty(ref objetivoStr, value); }
        }

        private string ahorroStr;
        public string AhorroStr
        {
            get { return ahorroStr; }
            set { SetProperty(ref ahorroStr, value); }
        }

        private byte[] _imagenMeta;
        public byte[] ImagenMeta
        {
            get { return _imagenMeta; }
            set { SetProperty(ref _imagenMeta, value); }
        }

        /// <summary>
        /// AvaibleLimitPercent has no backing field. It calls GetAvaibleLimitPercent on every read,
        /// so the value always reflects the current Importe and ImporteAhorro.
        /// </summary>
        public double AvaibleLimitPercent
        {
            get
            {
                return GetAvaibleLimitPercent();
            }
        }

        /// <summary>
        /// Computes ImporteAhorro divided by Importe, times 100. For example, 50 saved against 200
        /// gives 25, and 300 saved against 200 gives 150, which is capped to 100.
        /// </summary>
        private double GetAvaibleLimitPercent()
        {
            // The positive-amount check comes before the division, so the code never divides by a
            // zero Importe.
            if (Importe != null && Importe.AmountValue > 0)
            {
                var result = (ImporteAhorro.AmountValue / Importe.AmountValue) * 100;

                //Hacemos un control visual sobre los porcentajes para que no sobrepasen los bounds
                if (result > 100)
                {
                    // The cap keeps a goal that has been overreached from drawing past a full bar.
                    result = 100;
                }
                if (result < 0)
                {
                    // A negative ratio comes back as its absolute value. For example, -50 against
                    // 200 gives -25, which returns as 25.
                    return result * -1; //Valor en positivo
                }

                return result;
            }

            // When there is no target, or the target is not positive, the result is zero progress.
            return 0;
        }

        private AmountViewModel _Limite;
        public AmountViewModel Limite
        {
            get { return _Limite; }
            set { SetProperty(ref _Limite, value); }
        }

        private double _PorcentajeIngresos = 0;
        public double PorcentajeIngresos
        {
            get { return _PorcentajeIngresos; }
            set { SetProperty(ref _PorcentajeIngresos, value); }
        }

        /// <summary>
        /// VerDetalle and EditarMeta are auto-properties with internal setters. Only this assembly
        /// can assign them, and assigning them does not go through SetProperty.
        /// </summary>
        public string VerDetalle { get; internal set; }
        public string EditarMeta { get; internal set; }

        private bool _mostrarMenuMetasVisible;
        public bool MostrarMenuMetasVisible
        {
            get { return _mostrarMenuMetasVisible; }
            set { SetProperty(ref _mostrarMenuMetasVisible, value); }
        }

        /// <summary>
        /// ImporteDiscreto and ImporteDiscretoVisible are set independently of Importe. Nothing
        /// here keeps them in step with it.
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
