/*
 * Bindable state for one plan in an external transfer. It holds origin and destination plan
 * numbers and names, Entidad, NombreGestora, DGS numbers, transfer date, type and amount, a
 * document list, and expand and select flags with matching commands. Per-period returns come as a
 * raw DTO list plus ...Ren and ...Str strings. All setters go through the inherited SetProperty
 * and nothing is computed, so the owner fills every field and assigns both commands. Date and
 * amount are kept as strings, unlike the typed dates and decimal in PlanesItemViewModel.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross.Commands;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoItemViewModel : ParcialBaseViewModel
    {
        private string id;
        public string Id
        {
            get { return this.id; }
            set { this.SetProperty(ref this.id, value); }
        }

        private string nombre;
        public string Nombre
        {
            get { return this.nombre; }
            set { this.SetProperty(ref this.nombre, value); }
        }

        /// <summary>
        /// Same AmountViewModel type that PlanPensionesListItem uses for Saldo, so a value can be
        /// assigned across directly.
        /// </summary>
        private AmountViewModel saldo;
        public AmountViewModel Saldo
        {
            get { return this.saldo; }
            set { this.SetProperty(ref this.saldo, value); }
        }

        private string numeroCuentaPensiones;
        public string NumeroCuentaPensiones
        {
            get { return this.numeroCuentaPensiones; }
            set { this.SetProperty(ref this.numeroCuentaPensiones, value); }
        }

        private string entidad;
        public string Entidad
        {
            get { return this.entidad; }
            set { this.SetProperty(ref this.entidad, value); }
        }

        private string nombreGestora;
        public string NombreGestora
        {
            get { return this.nombreGestora; }
            set { this.SetProperty(ref this.nombreGestora, value); }
        }

        /// <summary>
        /// NumeroDGSPlan and NumeroDGSAseguradora (the latter paired with NumeroPoliza) are
        /// separate fields. Nothing here enforces which of them applies for a given TipoTraspaso.
        /// </summary>
        private string numeroDGSPlan;
        public string NumeroDGSPlan
        {
            get { return this.numeroDGSPlan; }
            set { this.SetProperty(ref this.numeroDGSPlan, value); }
        }

        /// <summary>
        /// Each side of the transfer has a number and a name string that are set independently, so
        /// setting NumeroPlanOrigen does not fill PlanOrigen.
        /// </summary>
        private string numeroPlanOrigen;
        public string NumeroPlanOrigen
        {
            get { return this.numeroPlanOrigen; }
            set { this.SetProperty(ref this.numeroPlanOrigen, value); }
        }

        private string planOrigen;
        public string PlanOrigen
        {
            get { return this.planOrigen; }
            set { this.SetProperty(ref this.planOrigen, value); }
        }

        private string numeroPlanDestino;
        public string NumeroPlanDestino
        {
            get { return this.numeroPlanDestino; }
            set { this.SetProperty(ref this.numeroPlanDestino, value); }
        }

        private string planDestino;
        public string PlanDestino
        {
            get { return this.planDestino; }
            set { this.SetProperty(ref this.planDestino, value); }
        }

        private string numeroPoliza;
        public string NumeroPoliza
        {
            get { return this.numeroPoliza; }
            set { this.SetProperty(ref this.numeroPoliza, value); }
        }

        private string numeroDGSAseguradora;
        public string NumeroDGSAseguradora
        {
            get { return this.numeroDGSAseguradora; }
            set { this.SetProperty(ref this.numeroDGSAseguradora, value); }
        }

        /// <summary>
        /// Stored as text, so no parsing or date validation happens here; the format is whatever
        /// the caller puts in.
        /// </summary>
        private string fechaTraspaso;
        public string FechaTraspaso
        {
            get { return this.fechaTraspaso; }
            set { this.SetProperty(ref this.fechaTraspaso, value); }
        }

        /// <summary>
        /// Enum from the Planes contract; it holds default(TipoTraspasoPlanesEnum) until assigned.
        /// </summary>
        private TipoTraspasoPlanesEnum tipoTraspaso;
        public TipoTraspasoPlanesEnum TipoTraspaso
        {
            get { return this.tipoTraspaso; }
            set { this.SetProperty(ref this.tipoTraspaso, value); }
        }

        /// <summary>
        /// Amount kept as a string, so it is not parsed or range-checked here.
        /// </summary>
        private string importe;
        public string Importe
        {
            get { return this.importe; }
            set { this.SetProperty(ref this.importe, value); }
        }

        /// <summary>
        /// Seleccionado and Expanded are separate flags. The class never changes them itself, so
        /// the handlers assigned to SeleccionarPlanCommand and PlanExpandedCommand must do it.
        /// </summary>
        private bool seleccionado;
        public bool Seleccionado
        {
            get { return this.seleccionado; }
            set { this.SetProperty(ref this.seleccionado, value); }
        }

        private bool expanded;
        public bool Expanded
        {
            get { return this.expanded; }
            set { this.SetProperty(ref this.expanded, value); }
        }

        /// <summary>
        /// Null until assigned, so it needs a null check before iterating. Replacing the list goes
        /// through SetProperty, but adding or removing entries on the same list bypasses the
        /// setter.
        /// </summary>
        private IList<PlanesPensionesTraspasoExternoDocumentosItemView> documentos;
        public IList<PlanesPensionesTraspasoExternoDocumentosItemView> Documentos
        {
            get { return this.documentos; }
            set { this.SetProperty(ref this.documentos, value); }
        }

        /// <summary>
        /// Both commands are synchronous, typed to this class so the handler receives the item, and
        /// neither is created here.
        /// </summary>
        private IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> seleccionarPlanCommand;
        public IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> SeleccionarPlanCommand
        {
            get { return this.seleccionarPlanCommand; }
            set { this.SetProperty(ref this.seleccionarPlanCommand, value); }
        }

        private IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> planExpandedCommand;
        public IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> PlanExpandedCommand
        {
            get { return this.planExpandedCommand; }
            set { this.SetProperty(ref this.planExpandedCommand, value); }
        }
        
        /// <summary>
        /// Raw EjerciciosResponseDto list; none of the period strings below is derived from it in
        /// this class.
        /// </summary>
        private List<EjerciciosResponseDto> rentabilidad;
        public List<EjerciciosResponseDto> Rentabilidad
        {
            get { return this.rentabilidad; }
            set { this.SetProperty(ref this.rentabilidad, value); }
        }

        /// <summary>
        /// ...Ren strings for six periods (inicial, ultimo, 3, 5, 10, 15); the #region Strings
        /// block holds matching ...Str strings, and the two sets are independent.
        /// </summary>
        private string ejercicioInicialRen;        
        public string EjercicioInicialRen
        {
            get { return this.ejercicioInicialRen; }
            set { this.SetProperty(ref this.ejercicioInicialRen, value); }
        }

        private string ultimoEjercicioRen;
        public string UltimoEjercicioRen
        {
            get { return this.ultimoEjercicioRen; }
            set { this.SetProperty(ref this.ultimoEjercicioRen, value); }
        }

        private string ultimos3EjerciciosRen;
        public string Ultimos3EjerciciosRen
        {
            get { return this.ultimos3EjerciciosRen; }
            set { this.SetProperty(ref this.ultimos3EjerciciosRen, value); }
        }

        private string ultimos5EjerciciosRen;
        public string Ultimos5EjerciciosRen
        {
            get { return this.ultimos5EjerciciosRen; }
            set { this.SetProperty(ref this.ultimos5EjerciciosRen, value); }
        }

        private string ultimos10EjerciciosRen;
        public string Ultimos10EjerciciosRen
        {
            get { return this.ultimos10EjerciciosRen; }
            set { this.SetProperty(ref this.ultimos10EjerciciosRen, value); }
        }

        private string ultimos15EjerciciosRen;
        public string Ultimos15EjerciciosRen
        {
            get { return this.ultimos15EjerciciosRen; }
            set { this.SetProperty(ref this.ultimos15EjerciciosRen, value); }
        }
		#region Strings
        /// <summary>
        /// Each ...Str mirrors the ...Ren field with the same period stem; setting one never fills
        /// the other.
        /// </summary>
        private string ejercicioInicialStr;
        public string EjercicioInicialStr
        {
            get { return this.ejercicioInicialStr; }
            set { this.SetProperty(ref this.ejercicioInicialStr, value); }
        }

        private string ultimoEjercicioStr;
        public string UltimoEjercicioStr
        {
            get { return this.ultimoEjercicioStr; }
            set { this.SetProperty(ref this.ultimoEjercicioStr, value); }
        }

        private string ultimos3EjerciciosStr;
        public string Ultimos3EjerciciosStr
        {
            get { return this.ultimos3EjerciciosStr; }
            set { this.SetProperty(ref this.ultimos3EjerciciosStr, value); }
        }

        private string ultimos5EjerciciosStr;
        public string Ultimos5EjerciciosStr
        {
            get { return this.ultimos5EjerciciosStr; }
            set { this.SetProperty(ref this.ultimos5EjerciciosStr, value); }
        }

        private string ultimos10EjerciciosStr;
        public string Ultimos10EjerciciosStr
        {
            get { return this.ultimos10EjerciciosStr; }
            set { this.SetProperty(ref this.ultimos10EjerciciosStr, value); }
        }

        private string ultimos15EjerciciosStr;
        public string Ultimos15EjerciciosStr
        {
            get { return this.ultimos15EjerciciosStr; }
            set { this.SetProperty(ref this.ultimos15EjerciciosStr, value); }
        }
		#endregion
        /// <summary>
        /// Set independently of Rentabilidad. Nothing here hides the section when the list is null
        /// or empty, so the owner must keep the two in step.
        /// </summary>
        private bool rentabilidadVisible;
        public bool RentabilidadVisible
        {
            get { return this.rentabilidadVisible; }
            set { this.SetProperty(ref this.rentabilidadVisible, value); }
        }
    }
}
