/*
 * Defines a bindable Bizum account item and DatosFraude. Every property of the account item is
 * stored in a private field and set through SetProperty, which raises change notification when the
 * value changes. DatosFraude is a plain holder for an evaluation id, a rejection flag and a
 * rejection message. The account item is the type the signature step receives as CuentaOrigen.
 */
using System;

namespace TorteZa.Core.ViewModels
{

    public class CuentaBizumItemViewModel : ParcialBaseViewModel
    {
        #region "Fields"
        private string alias;
        private string iban;
        private string codigoMoneda;
        /// <summary>
        /// SaldoCapital and Disponible hold AmountViewModel values, while DisponibleStr and
        /// ImporteDiscreto keep separate strings. Nothing here keeps them in step, so each must be
        /// set on its own.
        /// </summary>
        private AmountViewModel saldoCapital;
        private string numCuenta;
        private AmountViewModel disponible;
        /// <summary>
        /// DateTime is a value type, so until it is assigned this holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime fechaApertura;
        private string importeDiscreto;
        private string disponibleStr;
        private bool _EsConsultable;
        private bool _EsOperable;
        private bool isSelected;
        #endregion

        #region "Properties"

        public string Alias
        {
            get { return alias; }
            set { SetProperty(ref alias, value); }
        }


        public string Iban
        {
            get { return iban; }
            set { SetProperty(ref iban, value); }
        }


        public string CodigoMoneda
        {
            get { return codigoMoneda; }
            set { SetProperty(ref codigoMoneda, value); }
        }


        public AmountViewModel SaldoCapital
        {
            get { return saldoCapital; }
            set { SetProperty(ref saldoCapital, value); }
        }


        public string NumCuenta
        {
            get { return numCuenta; }
            set { SetProperty(ref numCuenta, value); }
        }


        public AmountViewModel Disponible
        {
            get { return disponible; }
            set { SetProperty(ref disponible, value); }
        }


        public DateTime FechaApertura
        {
            get { return fechaApertura; }
            set { SetProperty(ref fechaApertura, value); }
        }


        public string ImporteDiscreto
        {
            get { return importeDiscreto; }
            set { SetProperty(ref importeDiscreto, value); }
        }

        public string DisponibleStr
        {
            get { return disponibleStr; }
            set { SetProperty(ref disponibleStr, value); }
        }

        public bool EsConsultable
        {
            get
            {
                return _EsConsultable;
            }
            set
            {
                SetProperty(ref _EsConsultable, value);
            }
        }

        public bool EsOperable
        {
            get
            {
                return _EsOperable;
            }
            set
            {
                SetProperty(ref _EsOperable, value);
            }
        }

        /// <summary>
        /// IsSelected notifies like the other properties, so a view can bind selection state to it.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { SetProperty(ref isSelected, value); }
        }
        #endregion
    }

    /// <summary>
    /// Plain class with auto-properties and no notification; BizumResumenItemViewModel holds one as
    /// Evaluacion.
    /// </summary>
    public class DatosFraude
    {
        public string IdEvaluacion { get; set; }
        public bool Rechazo { get; set; }
        public string MensajeRechazo { get; set; }
    }
}
