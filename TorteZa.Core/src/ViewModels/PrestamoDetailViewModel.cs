/*
 * Fills a loan detail screen from one of two loan queries, picked by the navigation argument.
 * Initialize sets the title and the busy flag. It then calls LoadDetallePrestamoIts when the
 * argument's EsPrestamoIts is true, and LoadDetallePrestamo otherwise. Both loaders resolve the
 * same loans manager from the MvvmCross container, but they make different calls and read
 * differently shaped results. Each loader turns raw values into display text: names joined by
 * newlines, dates as day/month/year with dots stripped, rates as two-decimal percentages, and
 * money as euro AmountViewModel instances. Assignments go through SetProperty, so the view is
 * notified as each value arrives.
 */
using TorteZa.Core.Services;
using MvvmCross;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Screen state for a single loan. The view binds to the public properties, each backed by a
    /// private field. The loaders below fill them from whichever query the navigation argument
    /// selects.
    /// </summary>
    public class PrestamoDetailViewModel : BaseViewModel<PrestamoDetailViewModelArgs>
    {
        #region [Properties]
        /// <summary>
        /// Every property follows the same pattern: SetProperty stores the value and raises a
        /// change notification, so a loader assignment reaches the bound view at once.
        /// </summary>
        public string TipoPrestamoNombre { get => _tipoPrestamoNombre; set => SetProperty(ref _tipoPrestamoNombre, value); }
        public string NumeroCuentaPrestamo { get => _numeroCuentaPrestamo; set => SetProperty(ref _numeroCuentaPrestamo, value); }
        public AmountViewModel SaldoActual { get => _saldoActual; set => SetProperty(ref _saldoActual, value); }
        public string Prestatarios { get => _prestatatarios; set => SetProperty(ref _prestatatarios, value); }
        public string Fiadores { get => _fiadores; set => SetProperty(ref _fiadores, value); }
        public AmountViewModel CapitalInicial { get => _CapitalInicial; set => SetProperty(ref _CapitalInicial, value); }
        public string TipoInteresVigente { get => _tipoInteresVigente; set => SetProperty(ref _tipoInteresVigente, value); }
        public string Fecha { get => _Fecha; set => SetProperty(ref _Fecha, value); }
        public AmountViewModel ImporteAmortizacion { get => _importeAmortizacion; set => SetProperty(ref _importeAmortizacion, value); }
        public AmountViewModel Intereses { get => _Intereses; set => SetProperty(ref _Intereses, value); }
        public AmountViewModel Total { get => _Total; set => SetProperty(ref _Total, value); }
        public string FechaVencimiento { get => _FechaVencimiento; set => SetProperty(ref _FechaVencimiento, value); }
        public string FechaConcesion { get => _fechaConcesion; set => SetProperty(ref _fechaConcesion, value); }
        public string FechaCancelacion { get => _fechaCancelacion; set => SetProperty(ref _fechaCancelacion, value); }
        public string FechaPrimeraAmortizacion { get => _FechaPrimeraAmortizacion; set => SetProperty(ref _FechaPrimeraAmortizacion, value); }
        public string Interes { get => _Interes; set => SetProperty(ref _Interes, value); }
        public bool PeriodoInicialVisible { get => _periodoInicialVisible; set => SetProperty(ref _periodoInicialVisible, value); }
        public string DuracionInicial { get => _duracionInicial; set => SetProperty(ref _duracionInicial, value); }
        public string InteresFijo { get => _interesFijo; set => SetProperty(ref _interesFijo, value); }
        public bool RestoPeriodoFijoVisible { get => _restoPeriodoFijoVisible; set => SetProperty(ref _restoPeriodoFijoVisible, value); }
        public string DuracionResto { get => _duracionResto; set => SetProperty(ref _duracionResto, value); }
        public string PeriodicidadRevision { get => _periodicidadRevision; set => SetProperty(ref _periodicidadRevision, value); }
        public string InteresMaximo { get => _interesMaximo; set => SetProperty(ref _interesMaximo, value); }
        public string BonificacionMaxima { get => _bonificacionMaxima; set => SetProperty(ref _bonificacionMaxima, value); }
        public string PeriodicidadPagoIntereses { get => _PeriodicidadPagoIntereses; set => SetProperty(ref _PeriodicidadPagoIntereses, value); }
        public string PeriodicidadPagoAmortizaciones { get => _PeriodicidadPagoAmortizaciones; set => SetProperty(ref _PeriodicidadPagoAmortizaciones, value); }
        public string IndiceReferencia { get => _indiceReferencia; set => SetProperty(ref _indiceReferencia, value); }
        public string Diferencial { get => _diferencial; set => SetProperty(ref _diferencial, value); }
        public string Redondeo { get => _redondeo; set => SetProperty(ref _redondeo, value); }
        public bool IndicadorLCI { get => _IndicadorLCI; set => SetProperty(ref _IndicadorLCI, value); }
        public string ComisionReembolsoTramoFijo10Annos { get => _ComisionReembolsoTramoFijo10Annos; set => SetProperty(ref _ComisionReembolsoTramoFijo10Annos, value); }
        public string ComisionReembolsoTramoFijoSiguientesAnnos { get => _ComisionReembolsoTramoFijoSiguientesAnnos; set => SetProperty(ref _ComisionReembolsoTramoFijoSiguientesAnnos, value); }
        public string ComisionReembolsoTramoVariable5Annos { get => _ComisionReembolsoTramoVariable5Annos; set => SetProperty(ref _ComisionReembolsoTramoVariable5Annos, value); }
        public string ComisionReembolsoTramoVariable3Annos { get => _ComisionReembolsoTramoVariable3Annos; set => SetProperty(ref _ComisionReembolsoTramoVariable3Annos, value); }
        public string ComisionReembolsoPrestamoFijoProcedenteVariable { get => _ComisionReembolsoPrestamoFijoProcedenteVariable; set => SetProperty(ref _ComisionReembolsoPrestamoFijoProcedenteVariable, value); }
        public string ComisionAmortizacionAnticipada { get => _comisionAmortizacionAnticipada; set => SetProperty(ref _comisionAmortizacionAnticipada, value); }
        public string ComisionCancelacionAnticipada { get => _comisionCancelacionAnticipada; set => SetProperty(ref _comisionCancelacionAnticipada, value); }
        public string CompensacionDesestimientoAmortCinco { get => _CompensacionDesestimientoAmortCinco; set => SetProperty(ref _CompensacionDesestimientoAmortCinco, value); }
        public string CompensacionDesestimientoAmortSiguientes { get => _CompensacionDesestimientoAmortSiguientes; set => SetProperty(ref _CompensacionDesestimientoAmortSiguientes, value); }
        public string CompensacionDesestimientoCancCinco { get => _CompensacionDesestimientoCancCinco; set => SetProperty(ref _CompensacionDesestimientoCancCinco, value); }
        public string CompensacionDesestimientoCancSiguientes { get => _CompensacionDesestimientoCancSiguientes; set => SetProperty(ref _CompensacionDesestimientoCancSiguientes, value); }
        public string CompensacionRiesgoInteres { get => _compensacionRiesgoInteres; set => SetProperty(ref _compensacionRiesgoInteres, value); }
        public string TipoInteresDemora { get => _TipoInteresDemora; set => SetProperty(ref _TipoInteresDemora, value); }
        public string CuentaAsociada { get => _CuentaAsociada; set => SetProperty(ref _CuentaAsociada, value); }
        public bool MasInformacionNoVisible { get => _MasInformacionNoVisible; set => SetProperty(ref _MasInformacionNoVisible, value); }
        public string TaeFormalizacion { get => _TaeFormalizacion; set => SetProperty(ref _TaeFormalizacion, value); }
        public string ComisionReclamacionCuotasImpagadas { get => _ComisionReclamacionCuotasImpagadas; set => SetProperty(ref _ComisionReclamacionCuotasImpagadas, value); }

        #endregion

        /// <summary>
        /// The name, number, borrower and guarantor fields start as empty strings, and the two
        /// commission fields below do too. The other strings start null. The visibility flags
        /// computed in LoadDetallePrestamo depend on those null defaults.
        /// </summary>
        private string _tipoPrestamoNombre = string.Empty;
        private string _numeroCuentaPrestamo = string.Empty;
        private string _prestatatarios = string.Empty;
        private string _fiadores = string.Empty;
        private AmountViewModel _saldoActual;
        private AmountViewModel _CapitalInicial;
        private string _tipoInteresVigente;
        private string _Fecha;
        private AmountViewModel _importeAmortizacion;
        private AmountViewModel _Intereses;
        private AmountViewModel _Total;
        private string _FechaVencimiento;
        private string _fechaConcesion;
        private string _fechaCancelacion;
        private string _FechaPrimeraAmortizacion;
        private string _Interes;
        private bool _periodoInicialVisible;
        private string _duracionInicial;
        private string _interesFijo;
        private bool _restoPeriodoFijoVisible;
        private string _duracionResto;
        private string _periodicidadRevision;
        private string _interesMaximo;
        private string _bonificacionMaxima;
        private string _PeriodicidadPagoIntereses;
        private string _PeriodicidadPagoAmortizaciones;
        private string _indiceReferencia;
        private string _diferencial;
        private string _redondeo;
        private bool _IndicadorLCI;
        private string _ComisionReembolsoTramoFijo10Annos;
        private string _ComisionReembolsoTramoFijoSiguientesAnnos;
        private string _ComisionReembolsoTramoVariable5Annos;
        private string _ComisionReembolsoTramoVariable3Annos;
        private string _ComisionReembolsoPrestamoFijoProcedenteVariable;
        /// <summary>
        /// These start empty rather than null because only some paths fill them: the ITS loader, or
        /// the non-LCI branch of the situation loader.
        /// </summary>
        private string _comisionAmortizacionAnticipada = string.Empty;
        private string _comisionCancelacionAnticipada = string.Empty;
        private string _CompensacionDesestimientoAmortCinco;
        private string _CompensacionDesestimientoAmortSiguientes;
        private string _CompensacionDesestimientoCancCinco;
        private string _CompensacionDesestimientoCancSiguientes;
        private string _compensacionRiesgoInteres;
        private string _TipoInteresDemora;
        private string _CuentaAsociada;
        private bool _MasInformacionNoVisible;
        private string _TaeFormalizacion;
        private string _ComisionReclamacionCuotasImpagadas;


        #region [Methods]
        /// <summary>
        /// The base class is initialised before any property is set. IsBusy is cleared in the
        /// finally block, so the busy indicator is removed after success and after an error. Any
        /// exception from either loader goes to HandleTalvotixError, so properties filled before
        /// the failure stay on screen.
        /// </summary>
        public override async Task Initialize()
        {
            // This call sits outside the try, so an exception from the base initialisation is not
            // caught here. In that case IsBusy is not touched.
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
                IsBusy = true;

                // A null argument takes the else branch. LoadDetallePrestamo then passes a null
                // loan number through the null-conditional access.
                if (InputParameter != null && InputParameter.EsPrestamoIts)
                {
                    await LoadDetallePrestamoIts();
                }
                else
                {
                    await LoadDetallePrestamo();
                }

            }
            catch (Exception ex)
            {
                // The exception goes to the shared handler along with a flag and a link argument.
                // What is shown to the user is decided inside that handler.
                await HandleTalvotixError(ex, true, url: "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads the loan from the full list returned by ObtenerPrestamosEFC rather than querying
        /// it by number. Every field is then read from the one entry whose NumeroProducto matches
        /// the argument's Numero.
        /// </summary>
        private async Task LoadDetallePrestamoIts()
        {
            // This branch runs only when InputParameter is non-null, so the Numero access on the
            // next line cannot fail on the argument itself.
            var detalle = await Mvx.IoCProvider.Resolve<JaltatixManagers.Prestamos.IConsultasPrestamosManager>().ObtenerPrestamosEFC();
            // A null result, a null list or no match all yield null, and with it only the name and
            // number are filled. If several entries share the number, the first one wins.
            var prestamoSeleccionado = detalle?.Prestamos?.Where(p => p.NumeroProducto == this.InputParameter.Numero).FirstOrDefault();

            // The name and number come from the navigation argument, not the query. The header
            // therefore appears even when no matching loan is found.
            TipoPrestamoNombre = this.InputParameter?.Nombre;
            NumeroCuentaPrestamo = this.InputParameter?.Numero;

            // Everything from here to the end of the method depends on a matching loan. Without
            // one, every other property keeps its previous value.
            if (prestamoSeleccionado != null)
            {
                // Joins the borrowers as "Nif-Nombre", one per line, with no newline after the
                // last. With three borrowers, i is 1 and 2 for the first two entries, which get a
                // trailing newline, and 3 for the last, which does not.
                if (prestamoSeleccionado.Prestatarios?.Any() == true)
                {
                    var prestatarios = "";
                    var i = 1;

                    foreach (var prest in prestamoSeleccionado.Prestatarios)
                    {
                        var prestatario = prest.Nif + "-" + prest.Nombre;
                        

                        // Count() is evaluated again on each pass. It is the comparison with the
                        // 1-based counter that decides whether the separator is added.
                        if (i < prestamoSeleccionado.Prestatarios.Count())
                        {
                            prestatarios = prestatarios + prestatario + "\n";
                        }
                        else
                        {
                            prestatarios += prestatario;
                        }
                        i++;
                    }
                    Prestatarios = prestatarios;
                }

                // Guarantors are joined the same way as borrowers: "Nif-Nombre" per line, no
                // trailing newline. An empty or null list leaves Fiadores as it was, which starts
                // as an empty string.
                if (prestamoSeleccionado?.Fiadores != null && prestamoSeleccionado.Fiadores.Any()) 
                    {
                        var fiadores = "";
                        var j = 1;

                        foreach (var fiad in prestamoSeleccionado.Fiadores)
                        {
                            var fiador = fiad.Nif + "-" + fiad.Nombre;


                            if (j < prestamoSeleccionado.Fiadores.Count())
                            {
                                fiadores = fiadores + fiador + "\n";
                            }
                            else
                            {
                                fiadores += fiador;
                            }
                            j++;
                        }
                        Fiadores = fiadores;
                    }
                

            CapitalInicial = new AmountViewModel(Convert.ToDouble(prestamoSeleccionado.CapitalInicial), "€");
            SaldoActual = new AmountViewModel(Convert.ToDouble(prestamoSeleccionado.SaldoActual), "€");
            // The N2 format gives two decimals with the current culture's separators. For example,
            // 3.5 becomes "3.50 %".
            TipoInteresVigente = $"{prestamoSeleccionado.TipoInteresVigente:N2} %";

                // The next instalment is optional. When it is missing, Fecha, ImporteAmortizacion,
                // Intereses and Total keep their previous values.
                if (prestamoSeleccionado?.ProximaCuota != null)
                {
                    // "dd/MMM/yyyy" uses the culture's abbreviated month name. Some cultures end
                    // that name with a dot, as in "ene.", and Replace strips every dot from the
                    // result, leaving "ene".
                    Fecha = prestamoSeleccionado.ProximaCuota.Fecha.ToString("dd/MMM/yyyy").Replace(".", "");
                    ImporteAmortizacion = new AmountViewModel(Convert.ToDouble(prestamoSeleccionado.ProximaCuota.Importe), "€");
                    Intereses = new AmountViewModel(Convert.ToDouble(prestamoSeleccionado.ProximaCuota.Intereses), "€");
                    Total = new AmountViewModel(Convert.ToDouble(prestamoSeleccionado.ProximaCuota.Total), "€");
                }
                // In this loader the maturity date is formatted directly, without the HasValue
                // check that LoadDetallePrestamo uses for the same field.
                FechaVencimiento = prestamoSeleccionado.FechaVencimientoActual.ToString("dd/MMM/yyyy").Replace(".", "");
            

            // Grant, cancellation and first repayment dates use the same dot-stripped
            // day/month/year format.
            FechaConcesion = prestamoSeleccionado.FechaConcesion.ToString("dd/MMM/yyyy").Replace(".", "");
            FechaCancelacion = prestamoSeleccionado.FechaCancelacion.ToString("dd/MMM/yyyy").Replace(".", "");
            FechaPrimeraAmortizacion = prestamoSeleccionado.FechaPrimeraAmortizacion.ToString("dd/MMM/yyyy").Replace(".", "");
            Interes = prestamoSeleccionado.Interes;


            // The formalisation block supplies the associated account and the rates. The rates are
            // shown with two decimals and a percent sign.
            CuentaAsociada = prestamoSeleccionado.Formalizacion.CuentaAsociada;
            ComisionAmortizacionAnticipada = $"{prestamoSeleccionado.Formalizacion.ComisionAmortizacionAnticipada:N2} %";
            ComisionCancelacionAnticipada = $"{prestamoSeleccionado.Formalizacion.ComisionCancelacionAnticipada:N2} %";
            TipoInteresDemora = $"{prestamoSeleccionado.Formalizacion.TipoInteresDemora:N2} %";
            CuentaAsociada = prestamoSeleccionado.Formalizacion.CuentaAsociada;
            // A rate of zero or below becomes null instead of "0.00 %", so no value is displayed
            // for it.
            TaeFormalizacion = prestamoSeleccionado.Formalizacion.TaeFormalizacion > 0 
                                ? $"{prestamoSeleccionado.Formalizacion.TaeFormalizacion:N2} %"
                                : null;
            // The unpaid-instalment fee is shown in euros, not as a percentage, and also becomes
            // null when it is not positive.
            ComisionReclamacionCuotasImpagadas = prestamoSeleccionado.Formalizacion.ComisionReclamacionCuotasImpagadas > 0 ? $"{prestamoSeleccionado.Formalizacion.ComisionReclamacionCuotasImpagadas:N2} €" : null;
            // Only this loader sets the flag. LoadDetallePrestamo never assigns it, so it keeps
            // its previous value there, which starts false.
            MasInformacionNoVisible = true;
            }
        }

        /// <summary>
        /// Queries one loan by number through ObtenerSituacionPrestamo. It reads three optional
        /// sections independently: DatosSituacion, DatosFormalizacion and MasInformacion. A null
        /// section leaves all of its properties at their previous values.
        /// </summary>
        private async Task LoadDetallePrestamo()
        {
            // InputParameter?.Numero passes null when there is no argument. What the manager does
            // with a null number is decided by the manager.
            var detalle = await Mvx.IoCProvider.Resolve<JaltatixManagers.Prestamos.IConsultasPrestamosManager>().ObtenerSituacionPrestamo(InputParameter?.Numero);

            // As in the ITS loader, the name and number come from the argument, so they are set
            // even when the query returns no sections.
            TipoPrestamoNombre = this.InputParameter?.Nombre;
            NumeroCuentaPrestamo = this.InputParameter?.Numero;

            if (detalle?.DatosSituacion != null)
            {
                // Each participant line is "TipoRelacion" plus the 1-based position, then DNI and
                // name, separated by dashes. A relation "X" in second place gives "X2-dni-name".
                // Lines are joined with newlines, and the last has no trailing newline.
                if (detalle?.DatosSituacion?.Intervinientes != null && detalle.DatosSituacion.Intervinientes.Any())
                {
                    var prestatarios = "";
                    var i = 1;

                    foreach (var prest in detalle.DatosSituacion.Intervinientes)
                    {
                        // Because TipoRelacion comes first, the counter is concatenated as text
                        // rather than added as a number.
                        var prestatario = prest.TipoRelacion + i + "-" + prest.Dni + "-" + prest.Nombre;
                        

                        if (i < detalle.DatosSituacion.Intervinientes.Count())
                        {
                            prestatarios = prestatarios + prestatario + "\n";
                        }
                        else
                        {
                            prestatarios += prestatario;
                        }
                        i++;
                    }
                    Prestatarios = prestatarios;
                }

                // Guarantors use the same numbered format with their own counter j, which starts
                // again at 1, so guarantor numbering does not continue from the participants.
                if (detalle?.DatosSituacion?.Fiadores != null && detalle.DatosSituacion.Fiadores.Any()) 
                {
                    var fiadores = "";
                    var j = 1;


                    foreach (var fiad in detalle.DatosSituacion.Fiadores)
                    {
                        var fiador = fiad.TipoRelacion + j + "-" + fiad.Dni + "-" + fiad.Nombre;

                        

                        if (j < detalle.DatosSituacion.Fiadores.Count())
                        {
                            fiadores = fiadores + fiador + "\n";
                        }
                        else
                        {
                            fiadores += fiador;
                        }
                        j++;
                    }
                    Fiadores = fiadores;
                }
            

            // These statements sit inside the DatosSituacion null check, so they run only when
            // that section is present.
            CapitalInicial = new AmountViewModel(Convert.ToDouble(detalle.DatosSituacion.CapitalInicial), "€");
            SaldoActual = new AmountViewModel(Convert.ToDouble(detalle.DatosSituacion.SaldoActual), "€");
            // Unlike the ITS loader, there is no N2 format here, so the rate is printed with its
            // default ToString text followed by " %".
            TipoInteresVigente = $"{detalle.DatosSituacion.TipoInteresVigente} %";

                if (detalle?.DatosSituacion?.ProximaCuota != null)
                {
                    // The next instalment date is nullable here. When it is missing, Fecha is set
                    // to an empty string instead of being left unchanged.
                    Fecha = (detalle.DatosSituacion.ProximaCuota.Fecha.HasValue
                            ? detalle.DatosSituacion.ProximaCuota.Fecha.Value.ToString("dd/MMM/yyyy").Replace(".", "")
                            : string.Empty);
                    // The amortisation amount comes from ImporteAmortizacion in this result, where
                    // the ITS loader reads Importe.
                    ImporteAmortizacion = new AmountViewModel(Convert.ToDouble(detalle.DatosSituacion.ProximaCuota.ImporteAmortizacion), "€");
                    Intereses = new AmountViewModel(Convert.ToDouble(detalle.DatosSituacion.ProximaCuota.Intereses), "€");
                    Total = new AmountViewModel(Convert.ToDouble(detalle.DatosSituacion.ProximaCuota.Total), "€");
                }
                // A missing maturity date gives an empty string. A present one uses the
                // dot-stripped day/month/year format.
                FechaVencimiento = (detalle.DatosSituacion.FechaVencimientoActual.HasValue
                        ? detalle.DatosSituacion.FechaVencimientoActual.Value.ToString("dd/MMM/yyyy").Replace(".", "")
                        : string.Empty);
            }

            if (detalle?.DatosFormalizacion != null)
            {
                // Each formalisation date is handled the same way: empty string when absent,
                // otherwise formatted.
                FechaConcesion = (detalle.DatosFormalizacion.FechaConcesion.HasValue
                        ? detalle.DatosFormalizacion.FechaConcesion.Value.ToString("dd/MMM/yyyy").Replace(".", "")
                        : string.Empty);

                FechaCancelacion = (detalle.DatosFormalizacion.FechaCancelacion.HasValue
                        ? detalle.DatosFormalizacion.FechaCancelacion.Value.ToString("dd/MMM/yyyy").Replace(".", "")
                        : string.Empty);

                FechaPrimeraAmortizacion = (detalle.DatosFormalizacion.FechaPrimeraAmortizacion.HasValue
                            ? detalle.DatosFormalizacion.FechaPrimeraAmortizacion.Value.ToString("dd/MMM/yyyy").Replace(".", "")
                            : string.Empty);

            // The interest description is copied as received, with no formatting.
            Interes = detalle.DatosFormalizacion.Intereses;

                // The fixed-period duration is shown in months, for example "24 meses". When it is
                // null, DuracionInicial keeps its previous value, which starts null.
                if (detalle.DatosFormalizacion.DuracionPeriodoFijoInicial != null)
                {
                    DuracionInicial = $"{detalle.DatosFormalizacion.DuracionPeriodoFijoInicial} meses";
                }

                if (detalle.DatosFormalizacion.TipoInteresFijo != null)
                {
                    // The fixed rate is shown with two decimals and " %". It is assigned only when
                    // the rate is present.
                    InteresFijo = detalle.DatosFormalizacion.TipoInteresFijo?.ToString("N2") + " %";
                }

                // This must run after the two assignments above. The initial period block counts
                // as visible when either value was set, which depends on both starting null.
                PeriodoInicialVisible = DuracionInicial != null || InteresFijo != null;

                if (detalle.DatosFormalizacion.DuracionRestoPeriodoFijo != null)
                {
                    DuracionResto = $"{detalle.DatosFormalizacion.DuracionRestoPeriodoFijo} meses";
                }

                // Whitespace passes IsNullOrEmpty, and Trim then reduces it to an empty string.
                // Only null or empty input leaves the property untouched.
                if (!string.IsNullOrEmpty(detalle.DatosFormalizacion.PeriodicidadRevisionIntereses))
                {
                    PeriodicidadRevision = detalle.DatosFormalizacion.PeriodicidadRevisionIntereses.Trim();
                }

                // The cap rate and the maximum discount each get two decimals and " %" only when
                // present. They feed the visibility check below.
                if (detalle.DatosFormalizacion.TipoInteresMaximo != null)
                {
                    InteresMaximo = detalle.DatosFormalizacion.TipoInteresMaximo?.ToString("N2") + " %";
                }

                if (detalle.DatosFormalizacion.BonificacionMaxima != null)
                {
                    BonificacionMaxima = detalle.DatosFormalizacion.BonificacionMaxima?.ToString("N2") + " %";
                }

            // The remaining fixed-period block counts as visible when any of the three values
            // above was set. It therefore has to be computed after them.
            RestoPeriodoFijoVisible = DuracionResto != null || InteresMaximo != null || BonificacionMaxima != null;
            // The payment frequencies, reference index and rounding are copied as text with no
            // formatting.
            PeriodicidadPagoIntereses = detalle.DatosFormalizacion.PeriodicidadPagoIntereses;
            PeriodicidadPagoAmortizaciones = detalle.DatosFormalizacion.PeriodicidadAmortizaciones;
            IndiceReferencia = detalle.DatosFormalizacion.IndiceReferencia;
            // A missing spread is shown as "-" rather than left blank. A present one gets " %"
            // appended to its default text.
            Diferencial = detalle.DatosFormalizacion.Diferencial != null ? $"{detalle.DatosFormalizacion.Diferencial} %" : "-";
            Redondeo = detalle.DatosFormalizacion.Redondeo;
            }

            if (detalle?.MasInformacion != null)
            {
                // The LCI indicator chooses which commission set is filled. The other set keeps
                // its previous values: null for most of them, and empty string for the two
                // early-repayment commissions.
                IndicadorLCI = detalle.MasInformacion.IndicadorLCI;

                if (IndicadorLCI)
                {
                    // The LCI tranche commissions are formatted with two decimals and no percent
                    // sign.
                    ComisionReembolsoTramoFijo10Annos = detalle.MasInformacion.ComisionReembolsoTramoFijo10Annos.ToString("N2");
                    ComisionReembolsoTramoFijoSiguientesAnnos = detalle.MasInformacion.ComisionReembolsoTramoFijoSiguientesAnnos.ToString("N2");
                    ComisionReembolsoTramoVariable5Annos = detalle.MasInformacion.ComisionReembolsoTramoVariable5Annos.ToString("N2");
                    ComisionReembolsoTramoVariable3Annos = detalle.MasInformacion.ComisionReembolsoTramoVariable3Annos.ToString("N2");
                    ComisionReembolsoPrestamoFijoProcedenteVariable = detalle.MasInformacion.ComisionReembolsoPrestamoFijoProcedenteVariable.ToString("N2");
                }
                else
                {
                    // In this branch the early-repayment commissions get N2 without the " %"
                    // suffix that LoadDetallePrestamoIts adds to the same properties.
                    ComisionAmortizacionAnticipada = detalle.MasInformacion.ComisionAmortizacionAnticipada.ToString("N2");
                    ComisionCancelacionAnticipada = detalle.MasInformacion.ComisionCancelacionAnticipada.ToString("N2");
                    CompensacionDesestimientoAmortCinco = detalle.MasInformacion.CompensacionAmortizacion5anios.ToString("N2");
                    CompensacionDesestimientoAmortSiguientes = detalle.MasInformacion.CompensacionAmortizacionsiguienteanios.ToString("N2");
                    CompensacionDesestimientoCancCinco = detalle.MasInformacion.CompensacionCancelacion5anios.ToString("N2");
                    CompensacionDesestimientoCancSiguientes = detalle.MasInformacion.CompensacionCancelacioniguienteanios.ToString("N2");
                    CompensacionRiesgoInteres = detalle.MasInformacion.CompensacionRiesgoTipoInteres.ToString("N2");
                }

            // The default-interest rate and the associated account are set in both branches, as
            // long as MasInformacion is present.
            TipoInteresDemora = detalle.MasInformacion.TipoInteresDemora.ToString("N2") + " %";
            CuentaAsociada = detalle.MasInformacion.CuentaAsociada;
            }
        }

        #endregion
    }
}
