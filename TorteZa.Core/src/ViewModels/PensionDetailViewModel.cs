/*
 * Shows the detail of one pension plan. On initialization it loads the operations available in the
 * plan-detail context, then requests the plan's current situation for the account and plan code in
 * the navigation input. It maps that response, together with data already carried on the input
 * plan, into bindable display properties. Initialize drives the flow and wraps LoadData in a busy
 * flag and a single error handler, so a failure in either the operations lookup or the detail
 * request ends in that handler. LoadData calls MappingRetenciones to split the plan's return
 * periods into per-period date and percentage strings. Dates are preformatted as text and amounts
 * are wrapped in AmountViewModel in euros, so views bind to ready-made values.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using System.Threading.Tasks;
using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Typed on PensionDetailViewModelArgs, whose Cuenta and Plan are read through InputParameter
    /// throughout LoadData.
    /// </summary>
    public class PensionDetailViewModel : BaseOperativesViewModel<PensionDetailViewModelArgs>
    {
        public PensionDetailViewModel()
        {           
        }

        /// <summary>
        /// Base initialization runs first, then the operations list and detail data load while
        /// IsBusy is set; the finally block clears IsBusy whether loading succeeds or throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Operations is assigned before LoadData runs, so it stays set even if the detail
                // request later fails.
                Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.DetallePensiones, false, true);

                await LoadData();
            }
            catch (Exception ex)
            {
                // Any exception from the operations lookup or from LoadData is routed to the
                // shared handler, and properties assigned before the failure keep their values.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadData()
        {          

            // Only the account and plan code go to the request; several displayed values below
            // come from the input plan object rather than from this response.
            var response = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().DetalleSituacionPlan(InputParameter.Cuenta, InputParameter.Plan.CodigoPlan);

			// Without a valuation date FechaValorLiquidativo stays null; otherwise the localized
			// template receives the date formatted as dd/MM/yyyy as its format argument.
			if (InputParameter.Plan.FechaValorLiquidativo.HasValue)
			{
                FechaValorLiquidativo = string.Format(GetLocalizedText("FechaValorLiquidativo"), InputParameter.Plan.FechaValorLiquidativo.Value.ToString("dd/MM/yyyy"));
			}

			// Return periods are mapped only when the list exists; an empty list leaves every
			// period property unset.
			if (InputParameter?.Plan?.RentabilidadTramos != null)
            {
            	MappingRetenciones(InputParameter.Plan.RentabilidadTramos);
            }				

			// The response value is converted to double for AmountViewModel; the same value also
			// feeds ValorLiquidativoAportacion further down.
			ValorLiquidativo = new AmountViewModel(Convert.ToDouble(response.ValorLiquidativo), "€");

            // Both flags come from an uppercase substring match on the plan's short name, so one
            // name can set both; they decide ComisionControl, the EsEndesa-only fields and the
            // template used for FechaSituacionActual.
            EsEndesa = InputParameter.Plan.NombreAbreviado.ToUpper().Contains("ENDESA");
            EsBancoEspana = InputParameter.Plan.NombreAbreviado.ToUpper().Contains("ESPAÑA");

			// Taken from the device clock with the current culture's full month name, not from the
			// response.
			FechaActual = DateTime.Now.ToString("dd MMMM yyyy");

			NombreCuenta = InputParameter?.Plan?.Nombre;

			NumeroCuenta = InputParameter?.Cuenta;

			CodigoPlan = InputParameter?.Plan?.CodigoPlan;

			Saldo = InputParameter?.Plan?.Saldo;

            // ContingenciaCubierta and FechaDerecho are filled only for EsEndesa plans; for other
            // plans they keep their earlier values, which are null on a fresh instance.
            if (EsEndesa)
            {
                ContingenciaCubierta = InputParameter.Plan.ContingenciaCubierta;

                if (InputParameter.Plan.FechaProvision.HasValue)
                    FechaDerecho = InputParameter.Plan.FechaProvision.Value.ToString("dd/MM/yyyy");
            }

            // A fixed localized text, assigned only when either flag is set.
            if(EsBancoEspana || EsEndesa)
            {
                ComisionControl = GetLocalizedText("ComisionControl");
            }

            // All response-derived fields in this block stay at their defaults when the response
            // is null.
            if (response != null)
			{
				if (response.FechaPrimeraAportacion.HasValue)
				{
                    PrimeraAportacion = response.FechaPrimeraAportacion.Value.ToString("dd/MM/yyyy");
                }                

                // Read from the input plan rather than the response, yet assigned only when the
                // response is non-null.
                AportacionesAnual = new AmountViewModel(Convert.ToDouble(InputParameter.Plan.AportacionesAnioActual), "€");

                // Both RegimenAportacion and FechaSituacionActual need the situation date; without
                // it both stay unset.
                if (response.FechaSituacionActual.HasValue)
				{
					RegimenAportacion = string.Format(GetLocalizedText("RegimenAportacion"), response.FechaSituacionActual.Value.ToString("dd/MM/yyyy"));

					if (EsEndesa)
					{
						// EsEndesa plans get the RegimenPrestacion template with a dd/MM/yyyy
						// date; all other plans take the ValoradasA branch.
						FechaSituacionActual = string.Format(GetLocalizedText("RegimenPrestacion"), response.FechaSituacionActual.Value.ToString("dd/MM/yyyy"));
                    }
					else
					{
                        // The abbreviated-month format can include periods in some cultures' month
                        // abbreviations, and Replace strips them so the date reads without them.
                        FechaSituacionActual = string.Format(GetLocalizedText("ValoradasA"), response.FechaSituacionActual.Value.ToString("dd/MMM/yyyy").Replace(".", ""));
					}
				}
                    

				Participaciones = response.Participaciones;

				ValorLiquidativoAportacion = new AmountViewModel(Convert.ToDouble(response.ValorLiquidativo), "€");

				// Only the presence of the response text matters: null or empty yields "",
				// anything else yields the localized Situacion2007 string rather than the response
				// text itself.
				TxtSituacion2007 = string.IsNullOrEmpty(response.TxtSituacion2007) ? "" : GetLocalizedText("Situacion2007");

				Participaciones31Dic2006 = response.Participaciones31Dic2006;

				// Interpolated with the current culture, so a valuation of 1234.5 becomes "1234.5
				// €", or "1234,5 €" under a comma-decimal culture.
				ValoracionParticipaciones31Dic2006 = $"{response.ValoracionParticipaciones31Dic2006} €";

				TxtSituacion2015 = string.IsNullOrEmpty(response.TxtSituacion2015) ? "" : GetLocalizedText("Situacion2015");

				Participaciones31Dic2015 = response.Participaciones31Dic2015;

				ValoracionParticipaciones31Dic2015 = $"{response.ValoracionParticipaciones31Dic2015} €";

				TxtBeneficiarios = response.TxtBeneficiarios;

				Beneficiarios = response.Beneficiarios;

				TextoPlanSistematico = response.TextoPlanSistematico;

				// Wrapped as a euro amount, while the accompanying TextoPlanSistematico is passed
				// through unchanged.
				ImportePlanSistematico = new AmountViewModel(Convert.ToDouble(response.ImportePlanSistematico), "€");
			}

			// Assigned outside the response check, so it comes from the input plan even when the
			// response is null.
			DerechoConsolidado = InputParameter?.Plan?.Derechos;
		}

        /// <summary>
        /// Each entry's Tipo selects the date and percentage pair it fills; types without a case
        /// are ignored, and a repeated type overwrites the earlier entry. Multi-year periods show
        /// "start - end", while UltimoEjercicio, InicioPlan and EjercicioInicial show only the
        /// start date. Example: an Ultimos3Ejercicios entry with Rentabilidad 2.75 sets
        /// RentabilidadUltimos3Ejercicios to "2.75 %", with the current culture's decimal
        /// separator.
        /// </summary>
        private void MappingRetenciones(System.Collections.Generic.List<EjerciciosResponseDto> RentabilidadTramos)
		{
			foreach (EjerciciosResponseDto rentabilidad in RentabilidadTramos)
			{
				switch (rentabilidad.Tipo)
				{
					case TipoEjercicioResponseEnum.UltimoEjercicio:

						FechaUltimoEjercicio = rentabilidad.FechaInicioEjercicio;

						RentabilidadUltimoEjercicio = $"{rentabilidad.Rentabilidad} %";

						break;
					case TipoEjercicioResponseEnum.Ultimos3Ejercicios:

						FechaUltimos3Ejercicios = rentabilidad.FechaInicioEjercicio + " - " + rentabilidad.FechaFinEjercicio;

						RentabilidadUltimos3Ejercicios = $"{rentabilidad.Rentabilidad} %";

						break;
					case TipoEjercicioResponseEnum.Ultimos5Ejercicios:

						FechaUltimos5Ejercicios = rentabilidad.FechaInicioEjercicio + " - " + rentabilidad.FechaFinEjercicio;

						RentabilidadUltimos5Ejercicios = $"{rentabilidad.Rentabilidad} %";

						break;
					case TipoEjercicioResponseEnum.Ultimos10Ejercicios:

						FechaUltimos10Ejercicios = rentabilidad.FechaInicioEjercicio + " - " + rentabilidad.FechaFinEjercicio;

						RentabilidadUltimos10Ejercicios = $"{rentabilidad.Rentabilidad} %";
						break;
					case TipoEjercicioResponseEnum.Ultimos15Ejercicios:

						// The 15-year pair uses the singular Ejercicio suffix in its property
						// names, unlike the 3, 5 and 10-year pairs, which matters when binding.
						FechaUltimos15Ejercicio = rentabilidad.FechaInicioEjercicio + " - " + rentabilidad.FechaFinEjercicio;

						RentabilidadUltimos15Ejercicio = $"{rentabilidad.Rentabilidad} %";
						break;
					case TipoEjercicioResponseEnum.InicioPlan:

						FechaInicioPlan = rentabilidad.FechaInicioEjercicio;

						RentabilidadInicioPlan = $"{rentabilidad.Rentabilidad} %";
						break;
					case TipoEjercicioResponseEnum.EjercicioInicial:
						FechaEjercicioInicial = rentabilidad.FechaInicioEjercicio;

						RentabilidadEjercicioInicial = $"{rentabilidad.Rentabilidad} %";
						break;
				}

			}
		}

		#region Properties

		/// <summary>
		/// Each property stores its value through SetProperty, which notifies bound views when the
		/// value changes.
		/// </summary>
		private string _FechaActual;
		public string FechaActual
		{
			get => _FechaActual;
			set => SetProperty(ref _FechaActual, value);
		}

		private string _NombreCuenta;
		public string NombreCuenta
		{
			get => _NombreCuenta;
			set => SetProperty(ref _NombreCuenta, value);
		}

		private string _NumeroCuenta;
		public string NumeroCuenta
		{
			get => _NumeroCuenta;
			set => SetProperty(ref _NumeroCuenta, value);
		}

		private string _CodigoPlan;
		public string CodigoPlan
		{
			get => _CodigoPlan;
			set => SetProperty(ref _CodigoPlan, value);
		}

		private AmountViewModel _Saldo;
		public AmountViewModel Saldo
		{
			get => _Saldo;
			set => SetProperty(ref _Saldo, value);
		}

		private string _FechaValorLiquidativo;
		public string FechaValorLiquidativo
		{
			get => _FechaValorLiquidativo;
			set => SetProperty(ref _FechaValorLiquidativo, value);
		}

		private AmountViewModel _ValorLiquidativo;
		public AmountViewModel ValorLiquidativo
		{
			get => _ValorLiquidativo;
			set => SetProperty(ref _ValorLiquidativo, value);
		}

		private string _PrimeraAportacion;
		public string PrimeraAportacion
		{
			get => _PrimeraAportacion;
			set => SetProperty(ref _PrimeraAportacion, value);
		}

		private AmountViewModel _AportacionesAnual;
		public AmountViewModel AportacionesAnual
		{
			get => _AportacionesAnual;
			set => SetProperty(ref _AportacionesAnual, value);
		}

		/// <summary>
		/// Raw decimal unit count from the response, left unformatted, unlike the euro amounts.
		/// </summary>
		private decimal _Participaciones;
		public decimal Participaciones
		{
			get => _Participaciones;
			set => SetProperty(ref _Participaciones, value);
		}

		private AmountViewModel _ValorLiquidativoAportacion;
		public AmountViewModel ValorLiquidativoAportacion
		{
			get => _ValorLiquidativoAportacion;
			set => SetProperty(ref _ValorLiquidativoAportacion, value);
		}

		private string _TextoPlanSistematico;
		public string TextoPlanSistematico
		{
			get => _TextoPlanSistematico;
			set => SetProperty(ref _TextoPlanSistematico, value);
		}

		private AmountViewModel _ImportePlanSistematico;
		public AmountViewModel ImportePlanSistematico
		{
			get => _ImportePlanSistematico;
			set => SetProperty(ref _ImportePlanSistematico, value);
		}

		private AmountViewModel _DerechoConsolidado;
		public AmountViewModel DerechoConsolidado
		{
			get => _DerechoConsolidado;
			set => SetProperty(ref _DerechoConsolidado, value);
		}

		/// <summary>
		/// Holds a full localized sentence rather than a bare date; its template depends on
		/// EsEndesa.
		/// </summary>
		private string _FechaSituacionActual;
		public string FechaSituacionActual
		{
			get => _FechaSituacionActual;
			set => SetProperty(ref _FechaSituacionActual, value);
		}

		private string _RegimenAportacion;
		public string RegimenAportacion
		{
			get => _RegimenAportacion;
			set => SetProperty(ref _RegimenAportacion, value);
		}


		private string _FechaInicioPlan;
		public string FechaInicioPlan
		{
			get => _FechaInicioPlan;
			set => SetProperty(ref _FechaInicioPlan, value);
		}

		private string _RentabilidadInicioPlan;
		public string RentabilidadInicioPlan
		{
			get => _RentabilidadInicioPlan;
			set => SetProperty(ref _RentabilidadInicioPlan, value);
		}

		private string _FechaUltimoEjercicio;
		public string FechaUltimoEjercicio
		{
			get => _FechaUltimoEjercicio;
			set => SetProperty(ref _FechaUltimoEjercicio, value);
		}


		private string _RentabilidadUltimoEjercicio;
		public string RentabilidadUltimoEjercicio
		{
			get => _RentabilidadUltimoEjercicio;
			set => SetProperty(ref _RentabilidadUltimoEjercicio, value);
		}


		private string _FechaUltimos3Ejercicios;
		public string FechaUltimos3Ejercicios
		{
			get => _FechaUltimos3Ejercicios;
			set => SetProperty(ref _FechaUltimos3Ejercicios, value);
		}

		private string _RentabilidadUltimos3Ejercicios;
		public string RentabilidadUltimos3Ejercicios
		{
			get => _RentabilidadUltimos3Ejercicios;
			set => SetProperty(ref _RentabilidadUltimos3Ejercicios, value);
		}

		private string _FechaUltimos5Ejercicios;
		public string FechaUltimos5Ejercicios
		{
			get => _FechaUltimos5Ejercicios;
			set => SetProperty(ref _FechaUltimos5Ejercicios, value);
		}

		private string _RentabilidadUltimos5Ejercicios;
		public string RentabilidadUltimos5Ejercicios
		{
			get => _RentabilidadUltimos5Ejercicios;
			set => SetProperty(ref _RentabilidadUltimos5Ejercicios, value);
		}

		private string _FechaUltimos10Ejercicios;
		public string FechaUltimos10Ejercicios
		{
			get => _FechaUltimos10Ejercicios;
			set => SetProperty(ref _FechaUltimos10Ejercicios, value);
		}

		private string _RentabilidadUltimos10Ejercicios;
		public string RentabilidadUltimos10Ejercicios
		{
			get => _RentabilidadUltimos10Ejercicios;
			set => SetProperty(ref _RentabilidadUltimos10Ejercicios, value);
		}

		private string _FechaUltimos15Ejercicio;
		public string FechaUltimos15Ejercicio
		{
			get => _FechaUltimos15Ejercicio;
			set => SetProperty(ref _FechaUltimos15Ejercicio, value);
		}

		private string _RentabilidadUltimos15Ejercicio;
		public string RentabilidadUltimos15Ejercicio
		{
			get => _RentabilidadUltimos15Ejercicio;
			set => SetProperty(ref _RentabilidadUltimos15Ejercicio, value);
		}

		private string _FechaEjercicioInicial;
		public string FechaEjercicioInicial
		{
			get => _FechaEjercicioInicial;
			set => SetProperty(ref _FechaEjercicioInicial, value);
		}

		private string _RentabilidadEjercicioInicial;
		public string RentabilidadEjercicioInicial
		{
			get => _RentabilidadEjercicioInicial;
			set => SetProperty(ref _RentabilidadEjercicioInicial, value);
		}

		private bool _EsEndesa ;
		public bool EsEndesa
		{
			get => _EsEndesa;
			set => SetProperty(ref _EsEndesa, value);
		}

		private bool _EsBancoEspana;
		public bool EsBancoEspana
		{
			get => _EsBancoEspana;
			set => SetProperty(ref _EsBancoEspana, value);
		}

		/// <summary>
		/// Either "" or the localized Situacion2015 text, depending only on whether the response
		/// carried text.
		/// </summary>
		private string _TxtSituacion2015;
		public string TxtSituacion2015
		{
			get => _TxtSituacion2015;
			set => SetProperty(ref _TxtSituacion2015, value);
		}

		private decimal _Participaciones31Dic2006;
		public decimal Participaciones31Dic2006
		{
			get => _Participaciones31Dic2006;
			set => SetProperty(ref _Participaciones31Dic2006, value);
		}

		private string _ValoracionParticipaciones31Dic2006;
		public string ValoracionParticipaciones31Dic2006
		{
			get => _ValoracionParticipaciones31Dic2006;
			set => SetProperty(ref _ValoracionParticipaciones31Dic2006, value);
		}

		private string _TxtSituacion2007;
		public string TxtSituacion2007
		{
			get => _TxtSituacion2007;
			set => SetProperty(ref _TxtSituacion2007, value);
		}

		private decimal _Participaciones31Dic2015;
		public decimal Participaciones31Dic2015
		{
			get => _Participaciones31Dic2015;
			set => SetProperty(ref _Participaciones31Dic2015, value);
		}

		private string _ValoracionParticipaciones31Dic2015;
		public string ValoracionParticipaciones31Dic2015
		{
			get => _ValoracionParticipaciones31Dic2015;
			set => SetProperty(ref _ValoracionParticipaciones31Dic2015, value);
		}

		/// <summary>
		/// Stays null unless EsBancoEspana or EsEndesa was set during load.
		/// </summary>
		private string _ComisionControl;
		public string ComisionControl
		{
			get => _ComisionControl;
			set => SetProperty(ref _ComisionControl, value);
		}

		/// <summary>
		/// Provision date as dd/MM/yyyy, filled only for EsEndesa plans that have one.
		/// </summary>
		private string _FechaDerecho;
		public string FechaDerecho
		{
			get => _FechaDerecho;
			set => SetProperty(ref _FechaDerecho, value);
		}

		private string _ContingenciaCubierta;
		public string ContingenciaCubierta
		{
			get => _ContingenciaCubierta;
			set => SetProperty(ref _ContingenciaCubierta, value);
		}

		private string _TxtBeneficiarios;
		public string TxtBeneficiarios
		{
			get => _TxtBeneficiarios;
			set => SetProperty(ref _TxtBeneficiarios, value);
		}

		private string _Beneficiarios;
		public string Beneficiarios
		{
			get => _Beneficiarios;
			set => SetProperty(ref _Beneficiarios, value);
		}

        #endregion

        #region Methods

		/// <summary>
		/// Overrides back navigation to close this view model through the navigation service.
		/// </summary>
		public override async Task OnBackNavigation()
		{
            await _navigationService.Close(this);
		}

		#endregion

	}
}
