/*
 * Holds the display data of one listed transfer movement as bindable properties. Properties with a
 * backing field raise change notifications through SetProperty, while the plain auto-properties do
 * not. No property is derived from another, so whoever creates the item fills each one.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ConsultaTransferenciasMovimientoViewModel: ParcialBaseViewModel
    {
        #region Beneficiario
        public string Beneficiario
        {
            get { return _beneficiario; }
            set
            {
                SetProperty(ref _beneficiario, value);
            }
        }
        private string _beneficiario=string.Empty;
        #endregion Beneficiario

        #region TipoTransferencia
        public string TipoTransferencia
        {
            get { return _tipoTransferencia; }
            set
            {
                SetProperty(ref _tipoTransferencia, value);
            }
        }
        private string _tipoTransferencia = string.Empty;
        #endregion TipoTransferencia

        #region TipoTransferenciaDescripcion
        /// <summary>
        /// Independent of TipoTransferencia: setting one does not update the other.
        /// </summary>
        public string TipoTransferenciaString
        {
            get { return _tipoTransferenciaString; }
            set
            {
                SetProperty(ref _tipoTransferenciaString, value);
            }
        }
        private string _tipoTransferenciaString = string.Empty;
        #endregion TipoTransferencia

        #region Importe
        /// <summary>
        /// Declared non-nullable but backed by a nullable field with no initial value, so it
        /// returns null until it is assigned.
        /// </summary>
        public AmountViewModel Importe
        {
            get { return _importe; }
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        private AmountViewModel? _importe;
        #endregion Importe

        #region FechaOperacion
        public DateTime FechaOperacion
        {
            get { return _fechaOperacion; }
            set
            {
                SetProperty(ref _fechaOperacion, value);
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue until a date is set.
        /// </summary>
        private DateTime _fechaOperacion = DateTime.MinValue;
        #endregion FechaOperacion

        #region MostrarFecha
        public bool MostrarFecha
        {
            get { return _mostrarFecha; }
            set
            {
                SetProperty(ref _mostrarFecha, value);
            }
        }
        private bool _mostrarFecha;
        #endregion MostrarFecha

        #region Estado
        public string Estado
        {
            get { return _estado; }
            set
            {
                SetProperty(ref _estado, value);
            }
        }
        private string _estado = string.Empty;
        #endregion Estado

        #region NumeroOperacion
        /// <summary>
        /// Unlike the SetProperty-backed properties, setting this raises no change notification;
        /// the same holds for UltimoDelMes and AnulacionFinalizada.
        /// </summary>
        public string NumeroOperacion { get; set; }
        #endregion NumeroOperacion

        #region TipoOperacionMovimiento
        /// <summary>
        /// The setter is internal, so only code in the same assembly can assign it.
        /// </summary>
        public TipoOperacionMovimiento TipoOperacionMovimiento { get; internal set; }
        #endregion TipoOperacionMovimiento

        #region UltimoDelMes
        public bool UltimoDelMes { get; set; }
        #endregion UltimoDelMes

        #region AnulacionFinalizada
        public bool AnulacionFinalizada { get; set; }
        #endregion AnulacionFinalizada

        #region IsSelected
        public bool IsSelected
        {
            get => _IsSelected;
            set 
            {
                SetProperty(ref _IsSelected, value);
            }
        }
        private bool _IsSelected;
        #endregion IsSelected
    }
}
