/*
 * Holds the state of one external pension transfer as the wizard builds it: source account, origin
 * plan type, origin and destination plans, amount, transfer type, identifiers and documents. Each
 * setter goes through SetProperty so bound views get change notices. The confirmation step
 * forwards this object as it is to the summary step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class TraspasoExternoPensionesItemViewModel: ParcialBaseViewModel
    {
        private CuentasPlanPensionesItemViewModel _CuentasPlanPensionesSeleccionada;
        public CuentasPlanPensionesItemViewModel CuentasPlanPensionesSeleccionada
        {
            get { return _CuentasPlanPensionesSeleccionada; }
            set { SetProperty(ref _CuentasPlanPensionesSeleccionada, value); }
        }

        /// <summary>
        /// An enum field that is never set keeps its default, the member whose value is zero.
        /// </summary>
        private TipoPlanOrigenEnum _TipoPlanOrigen;
        public TipoPlanOrigenEnum TipoPlanOrigen
        {
            get { return _TipoPlanOrigen; }
            set { SetProperty(ref _TipoPlanOrigen, value); }
        }

        private PlanesPensionesTraspasoExternoItemViewModel _PlanPensionesOrigen;
        public PlanesPensionesTraspasoExternoItemViewModel PlanPensionesOrigen
        {
            get { return _PlanPensionesOrigen; }
            set { SetProperty(ref _PlanPensionesOrigen, value); }
        }

        private PlanesPensionesTraspasoExternoItemViewModel _PlanPensionesDestino;
        public PlanesPensionesTraspasoExternoItemViewModel PlanPensionesDestino
        {
            get { return _PlanPensionesDestino; }
            set { SetProperty(ref _PlanPensionesDestino, value); }
        }

        /// <summary>
        /// The amount is kept as text, and nothing here parses or validates it. It stays null until
        /// it is assigned.
        /// </summary>
        private string _Importe;
        public string Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        private TipoTraspasoPlanesEnum _TipoTraspaso;
        public TipoTraspasoPlanesEnum TipoTraspaso
        {
            get { return _TipoTraspaso; }
            set { SetProperty(ref _TipoTraspaso, value); }
        }

        /// <summary>
        /// Both identifier strings start out null, and nothing here checks them against
        /// TipoPlanOrigen or TipoTraspaso.
        /// </summary>
        private string _PolizaPPA;
        public string PolizaPPA
        {
            get { return _PolizaPPA; }
            set { SetProperty(ref _PolizaPPA, value); }
        }

        private string _ContratoPlan;
        public string ContratoPlan
        {
            get { return _ContratoPlan; }
            set { SetProperty(ref _ContratoPlan, value); }
        }

        /// <summary>
        /// Only assigning a new list passes through SetProperty. Adding or removing items in the
        /// current list never reaches this setter.
        /// </summary>
        private IList<PlanesPensionesTraspasoExternoDocumentosItemView> documentos;
        public IList<PlanesPensionesTraspasoExternoDocumentosItemView> Documentos
        {
            get { return documentos; }
            set
            {
                SetProperty(ref documentos, value);
            }
        }
    }
}
