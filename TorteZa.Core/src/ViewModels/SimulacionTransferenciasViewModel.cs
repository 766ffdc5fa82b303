/*
 * Holds the bindable results of a transfer fee simulation. Sepa, Inmediata and Urgente each get a
 * fee amount, a permitted flag and an error text. An international block adds a fee text, a
 * currency, a state, rejection data and settlement charges. The class has no logic of its own:
 * other code assigns these properties and views bind to them. Every setter goes through
 * SetProperty, so a change notification is raised only when the new value differs from the stored
 * one.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public  class SimulacionTransferenciasViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Assigned from outside together with the fee data; nothing in this class reads it.
        /// </summary>
        private bool _esTransferenciaCuentaTalvotix = false;
        public bool EsTransferenciaCuentaTalvotix
        {
            get { return _esTransferenciaCuentaTalvotix; }
            set
            {
                SetProperty(ref _esTransferenciaCuentaTalvotix, value);
            }
        }

        /// <summary>
        /// Fees default to 0, so an unassigned fee looks the same as a real zero fee; read it
        /// together with ComisionPermitidaSepa rather than alone.
        /// </summary>
        private decimal _ComisionSepa = 0;
        public decimal ComisionSepa
        {
            get { return _ComisionSepa; }
            set
            {
                SetProperty(ref _ComisionSepa, value);
            }
        }

        /// <summary>
        /// False by default, so a simulation that never set it reads as not permitted.
        /// </summary>
        private bool _ComisionPermitidaSepa = false;
        public bool ComisionPermitidaSepa
        {
            get { return _ComisionPermitidaSepa; }
            set
            {
                SetProperty(ref _ComisionPermitidaSepa, value);
            }
        }

        /// <summary>
        /// Null until an error text is assigned, so anything bound to it must accept null.
        /// </summary>
        private string _InformacionErrorSepa = null;
        public string InformacionErrorSepa
        {
            get { return _InformacionErrorSepa; }
            set
            {
                SetProperty(ref _InformacionErrorSepa, value);
            }
        }

        /// <summary>
        /// Same pattern as the Sepa trio: the amount defaults to 0, the permitted flag to false and
        /// the error text to null.
        /// </summary>
        private decimal _ComisionInmediata = 0;
        public decimal ComisionInmediata
        {
            get { return _ComisionInmediata; }
            set
            {
                SetProperty(ref _ComisionInmediata, value);
            }
        }

        private bool _ComisionPermitidaInmediata = false;
        public bool ComisionPermitidaInmediata
        {
            get { return _ComisionPermitidaInmediata; }
            set
            {
                SetProperty(ref _ComisionPermitidaInmediata, value);
            }
        }

        private string _InformacionErrorInmediata = null;
        public string InformacionErrorInmediata
        {
            get { return _InformacionErrorInmediata; }
            set
            {
                SetProperty(ref _InformacionErrorInmediata, value);
            }
        }


        /// <summary>
        /// Urgente repeats that trio with the same defaults; the three transfer types are kept
        /// fully independent.
        /// </summary>
        private decimal _ComisionUrgente = 0;
        public decimal ComisionUrgente
        {
            get { return _ComisionUrgente; }
            set
            {
                SetProperty(ref _ComisionUrgente, value);
            }
        }

        private bool _ComisionPermitidaUrgente = false;
        public bool ComisionPermitidaUrgente
        {
            get { return _ComisionPermitidaUrgente; }
            set
            {
                SetProperty(ref _ComisionPermitidaUrgente, value);
            }
        }

        private string _InformacionErrorUrgente = null;
        public string InformacionErrorUrgente
        {
            get { return _InformacionErrorUrgente; }
            set
            {
                SetProperty(ref _InformacionErrorUrgente, value);
            }
        }

        #region Internacionales

        /// <summary>
        /// The international fee is kept as text, apart from the numeric
        /// ImporteComisionInternacional; the two are assigned independently and nothing here keeps
        /// them in step.
        /// </summary>
        private string _ComisionInternacional;
        public string ComisionInternacional
        {
            get { return _ComisionInternacional; }
            set
            {
                SetProperty(ref _ComisionInternacional, value);
            }
        }

        /// <summary>
        /// Currency text for the international fee, null until assigned.
        /// </summary>
        private string _DivisaComisionInternacional;
        public string DivisaComisionInternacional
        {
            get { return _DivisaComisionInternacional; }
            set
            {
                SetProperty(ref _DivisaComisionInternacional, value);
            }
        }

        /// <summary>
        /// Holds the default value of EstadoSimulacionInternacional until something assigns a
        /// state.
        /// </summary>
        private EstadoSimulacionInternacional _EstadoSimulacionInternacional;
        public EstadoSimulacionInternacional EstadoSimulacionInternacional
        {
            get { return _EstadoSimulacionInternacional; }
            set
            {
                SetProperty(ref _EstadoSimulacionInternacional, value);
            }
        }

        private decimal _ImporteComisionInternacional = 0;
        public decimal ImporteComisionInternacional
        {
            get { return _ImporteComisionInternacional; }
            set
            {
                SetProperty(ref _ImporteComisionInternacional, value);
            }
        }

        /// <summary>
        /// The rejection flag and its message are separate properties; setting one never changes
        /// the other.
        /// </summary>
        private bool _RejectedSimulacionInternacional = false;
        public bool RejectedSimulacionInternacional
        {
            get { return _RejectedSimulacionInternacional; }
            set
            {
                SetProperty(ref _RejectedSimulacionInternacional, value);
            }
        }

        private string _RejectedSimulacionMessageInternacional;
        public string RejectedSimulacionMessageInternacional
        {
            get { return _RejectedSimulacionMessageInternacional; }
            set
            {
                SetProperty(ref _RejectedSimulacionMessageInternacional, value);
            }
        }

        /// <summary>
        /// Null until assigned, so consumers must handle a missing list. SetProperty compares
        /// values with Equals, which for ordinary collections means reference equality. Reassigning
        /// the same instance or changing its contents therefore raises no notification.
        /// </summary>
        private IEnumerable<GastoLiquidacion> _GastosLiquidacion = null;
        public IEnumerable<GastoLiquidacion> GastosLiquidacion
        {
            get { return _GastosLiquidacion; }
            set
            {
                SetProperty(ref _GastosLiquidacion, value);
            }
        }

        #endregion
    }
}
