/*
 * Holds the policy data of a life-insurance contract for binding: the holder's name, tax id and
 * birth date, the insured amount and premiums, the payment form, and whether a health
 * questionnaire is needed and where it is. It also holds the coverages and an optional effective
 * date. Every setter raises a change notification through SetProperty. The summary screen reads
 * these values and turns FormaPago and FechaEfecto into text.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel para los datos del seguro
    /// </summary>
    public class DatosSeguroItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Kept as text, separate from the CaseId that the summary screen reads from its own input
        /// to fetch the health questionnaire.
        /// </summary>
        private string _CaseId;
        public string CaseId
        {
            get { return _CaseId; }
            set { SetProperty(ref _CaseId, value); }
        }

        private string nombre;
        public string Nombre
        {
            get { return nombre; }
            set
            {
                SetProperty(ref nombre, value);
            }
        }

        private string apellidos;
        public string Apellidos
        {
            get { return apellidos; }
            set
            {
                SetProperty(ref apellidos, value);
            }
        }

        private string nif;
        public string NIF
        {
            get { return nif; }
            set
            {
                SetProperty(ref nif, value);
            }
        }

        /// <summary>
        /// Stored as text, so the summary screen copies it as is without formatting.
        /// </summary>
        private string fechaNacimiento;
        public string FechaNacimiento
        {
            get { return fechaNacimiento; }
            set
            {
                SetProperty(ref fechaNacimiento, value);
            }
        }

        private AmountViewModel importeAsegurar;
        public AmountViewModel ImporteAsegurar
        {
            get { return importeAsegurar; }
            set
            {
                SetProperty(ref importeAsegurar, value);
            }
        }

        private AmountViewModel importePrima;
        public AmountViewModel ImportePrima
        {
            get { return importePrima; }
            set
            {
                SetProperty(ref importePrima, value);
            }
        }

        private AmountViewModel primaAnual;
        public AmountViewModel PrimaAnual
        {
            get { return primaAnual; }
            set
            {
                SetProperty(ref primaAnual, value);
            }
        }

        /// <summary>
        /// An enum value. The summary screen shows it using ToString, which gives the member's
        /// name.
        /// </summary>
        private FormaPagoSeguroVida formaPago;
        public FormaPagoSeguroVida FormaPago
        {
            get { return formaPago; }
            set
            {
                SetProperty(ref formaPago, value);
            }
        }

        /// <summary>
        /// A plain flag with no link to UrlCuestionario; each is set independently by whoever fills
        /// this object.
        /// </summary>
        private bool _PrecisaCumplimentarCuestionario;
        public bool PrecisaCumplimentarCuestionario
        {
            get { return _PrecisaCumplimentarCuestionario; }
            set { SetProperty(ref _PrecisaCumplimentarCuestionario, value); }
        }

        private string _UrlCuestionario;
        public string UrlCuestionario
        {
            get { return _UrlCuestionario; }
            set { SetProperty(ref _UrlCuestionario, value); }
        }

        /// <summary>
        /// Any IEnumerable can be assigned, and SetProperty stores the same reference.
        /// </summary>
        private IEnumerable<Cobertura> _Coberturas;
        public IEnumerable<Cobertura> Coberturas
        {
            get { return _Coberturas; }
            set { SetProperty(ref _Coberturas, value); }
        }

        /// <summary>
        /// Nullable. The summary screen formats and shows it only when it has a value, and
        /// otherwise leaves its effective date unset.
        /// </summary>
        private DateTime? _FechaEfecto;
        public DateTime? FechaEfecto
        {
            get { return _FechaEfecto; }
            set { SetProperty(ref _FechaEfecto, value); }
        }
    }
}
