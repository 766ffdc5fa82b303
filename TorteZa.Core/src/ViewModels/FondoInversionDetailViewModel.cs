/*
 * Loads the detail screen for one investment fund, using the navigation argument InputParameter.
 * Initialize makes three fund manager calls: a basic lookup, the detailed fund information (kept
 * in fondoInfo), and the account documents. It then runs InicializarSumatorios,
 * InicializarDatosGenerales and GetFondoNuevo in that order, because the first reads
 * NombreReducido and the other two read fondoInfo. Each result becomes bindable strings, lists and
 * visibility flags through SetProperty, and setters of source values also raise their derived text
 * properties. VerDocumentoCommand downloads a chosen document and opens it in a viewer screen,
 * with a permission check on Android.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Takes FondoInversionDetailViewModelArgs as InputParameter; its CodigoISIN, NumCuenta,
    /// ClaveValor, SaldoPatrimonial, SaldoParticipaciones and EsGestoraTalvotix feed every lookup
    /// and several displayed values.
    /// </summary>
    public class FondoInversionDetailViewModel : BaseViewModel<FondoInversionDetailViewModelArgs>
    {
        /// <summary>
        /// Detailed fund information stored by Initialize. It stays null until that call returns,
        /// and InicializarDatosGenerales and GetFondoNuevo treat null as nothing to fill.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.GetInformacionFondoResponse fondoInfo;

        #region Constructor
        public FondoInversionDetailViewModel()
        {
        }

        #endregion

        #region ViewModel Lifecycle Methods
        /// <summary>
        /// Any exception from a lookup or a later step goes to HandleTalvotixError with
        /// navigateBack set. The finally block clears IsBusy on both the success and failure paths.
        /// Properties assigned before the failing step keep the values they received.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");
                IsBusy = true;

                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                // The basic lookup by ISIN supplies the name, short name, quotation date and net
                // asset value. If it returns null, the null-conditional reads below give null
                // properties instead of throwing.
                var savingResult = await fondosManager.ObtenerFondo(InputParameter.CodigoISIN);

                Importe = InputParameter.SaldoPatrimonial;
                Titulo = savingResult?.Nombre;
                ISIN = InputParameter?.CodigoISIN;
                EsGestoraTalvotix = InputParameter.EsGestoraTalvotix;

                // The detailed information is requested by account number and ISIN and kept in
                // fondoInfo for the later steps.
                var res = await fondosManager.ObtenerInformacionFondo(InputParameter?.NumCuenta, InputParameter.CodigoISIN);

                fondoInfo = res;

                // Only funds flagged EsGestoraTalvotix get the first NAV date, the two return
                // lists and the value joined with the currency. For other funds ValorLiquidativo
                // is the plain ToString of the value, and FechaValorLiquidativo keeps whatever it
                // held, which is null on a first load.
                if (EsGestoraTalvotix)
                {
                    // The date is shown as dd/MM/yyyy, or null when fondoInfo or the date is
                    // missing. The return lists below split Rentabilidades by TipoTasa. Rate type
                    // 1 rows, except periods "M" and "I", go to HistoricoRentabilidadSimple. Every
                    // rate type 2 row goes to RentabilidadAcumuladaTAE. Each row keeps its period
                    // as title. If Rentabilidades is null, both lists keep their previous values.
                    FechaValorLiquidativo = fondoInfo?.FechaPrimerValorLiquidativo?.ToString("dd/MM/yyyy");

                    // historico rentabilidad tasa simple
                    if (fondoInfo?.Rentabilidades != null)
                    {
                        // Rentabilidad simple
                        HistoricoRentabilidadSimple = fondoInfo?.Rentabilidades
                            .Where(r => r.TipoTasa == 1 && r.Periodo != "M" && r.Periodo != "I")
                            .Select(r => new RentabilidadFondoItemViewModel
                            {
                                Titulo = r.Periodo,
                                Porcentaje = r.Porcentaje
                            })
                            .ToList();

                        // Rentabilidad con TAE
                        RentabilidadAcumuladaTAE = fondoInfo?.Rentabilidades
                            .Where(r => r.TipoTasa == 2)
                            .Select(r => new RentabilidadFondoItemViewModel
                            {
                                Titulo = r.Periodo,
                                Porcentaje = r.Porcentaje
                            })
                            .ToList();
                    }

                    // ValorLiquidativo is set only when both the value and Moneda are present. The
                    // value's current-culture text is followed by Moneda with no space, so 12.5
                    // with Moneda "EUR" gives "12.5EUR" under an invariant-style culture.
                    // Otherwise ValorLiquidativo stays as it was.
                    if (savingResult?.ValorLiquidativo != null)
                    {
                        if (!string.IsNullOrEmpty(fondoInfo?.Moneda ?? ""))
                        {
                            ValorLiquidativo = $"{savingResult?.ValorLiquidativo}{fondoInfo?.Moneda}";
                        }
                    }
                }
                else
                {
                    ValorLiquidativo = savingResult?.ValorLiquidativo.ToString();
                }

                // The second line shows FechaValorLiquidativo, which is empty text for funds
                // outside EsGestoraTalvotix. SaldoParticipaciones is formatted by string.Format in
                // the current culture.
                Descripcion =
                    string.Format("Saldo particip.: {0}\nV.Liquidativo: {1}",
                                    InputParameter.SaldoParticipaciones,
                                    FechaValorLiquidativo ?? "");

                // The quotation date is formatted dd/MM/yyyy, or null when the lookup or its date
                // is missing.
                Fecha = savingResult?.FechaCotizacion?.ToString("dd/MM/yyyy");

                Nombre = savingResult?.Nombre;
                NombreReducido = savingResult?.NombreAbreviado;

                // Documents are fetched by ClaveValor and mapped to name and URL pairs, which
                // VerDocumentoCommand later receives. A null result or a null Documents list
                // throws here and ends in the catch block.
                var documentos = await fondosManager.ObtenerDocumentosCuentaFondo(InputParameter.ClaveValor);
                Documentos = documentos.Documentos.Select(d => new DocumentoFondos { Nombre = d.Nombre, URL = d.Url }).ToList();

                // Must run after NombreReducido is assigned, because the totals lookup passes it
                // as the fund name.
                await InicializarSumatorios();

                // Reads fondoInfo, so it has to follow the assignment of the detailed information
                // above.
                await InicializarDatosGenerales();

                // Also depends on fondoInfo, which is why it runs last.
                EsFondoNuevo = GetFondoNuevo();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// Fetches the account totals by account number and short fund name. Balance, patrimonial
        /// balance and pending movements are each wrapped as an AmountViewModel with the returned
        /// currency symbol, and the portfolio return goes to RentabilidadTae. A null result leaves
        /// all four properties unchanged.
        /// </summary>
        private async Task InicializarSumatorios()
        {
            var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
            var res = await fondosManager.ObtenerSumatoriosFondo(
                idCuentaFondo: InputParameter?.NumCuenta,
                nombreFondo: NombreReducido
                );

            if (res == null)
            {
                return;
            }

            TotalFondo = new AmountViewModel(Convert.ToDouble(res.Saldo), res.SimboloMoneda);
            SaldoPatrimonial = new AmountViewModel(Convert.ToDouble(res.SaldoPatrimonial), res.SimboloMoneda);
            MovimientosPendientes = new AmountViewModel(Convert.ToDouble(res.MovimientosPendientes), res.SimboloMoneda);
            RentabilidadTae = res.RentabilidadCartera;
        }

        /// <summary>
        /// Fills the sector, composition and country lists, the registry data, the financial
        /// figures and the fees from fondoInfo. It then sets one visibility flag per section from
        /// what was filled.
        /// </summary>
        private async Task InicializarDatosGenerales()
        {
            // Reset
            PrincipalesSectoresVisible = false;
            ComposicionVisible = false;
            BanderasPaisesFondosVisible = false;

            var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
            var utilsManager = Mvx.IoCProvider.Resolve<IUtilsManager>();

            // With no fund information, the three list flags stay false and every other field
            // below keeps its current value.
            if (fondoInfo == null)
            {
                return;
            }

            #region SectoresViewModel
            IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.SectorFondo> sectores = fondoInfo.Sectores;
            if (sectores != null)
            {
                // Sectors without a percentage are dropped and the rest are sorted from largest to
                // smallest, so percentages 40, none and 60 give a list of 60 then 40.
                PrincipalesSectores = sectores.Where(datos => datos.Porcentaje.HasValue).Select(datos => new SectorFondoViewModel()
                {
                    NombreIcono = datos.NombreArchivo,
                    Nombre = datos.Nombre,
                    Porcentaje = datos.Porcentaje.Value
                }).OrderByDescending(datos => datos.Porcentaje).ToList();

                PrincipalesSectoresVisible = PrincipalesSectores != null && PrincipalesSectores.Any();
            }
            #endregion

            #region ComposicionFondos
            IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.ValoresFondo> valores = fondoInfo.Valores;
            if (valores != null)
            {
                // Composition follows the same rule as sectors: rows without a percentage are
                // dropped, and the rest are ordered by descending percentage.
                Composicion = valores.Where(datos => datos.Porcentaje.HasValue).Select(datos => new ValorComposicionFondoViewModel()
                {
                    Nombre = datos.Nombre,
                    Porcentaje = datos.Porcentaje.Value
                }).OrderByDescending(datos => datos.Porcentaje).ToList();

                ComposicionVisible = Composicion != null && Composicion.Any();
            }
            #endregion

            #region BanderasPaisesFondos
            IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.PaisFondo> paises = fondoInfo.Paises;
            if (paises != null && paises.Any())
            {
                // Empty, null or literal "null" codes (case-insensitive) get
                // "icon_banderas_default"; code "ES" gives "icon_banderas_es". Unlike sectors,
                // countries without a percentage are kept with zero, so they sort after every
                // positive share.
                BanderasPaisesFondos = paises.Select(datos => new PaisesFondosViewModel
                {
                    IconoBandera = string.IsNullOrEmpty(datos.CodigoISO) || datos.CodigoISO.ToLower() == "null" ? "icon_banderas_default" : "icon_banderas_" + datos.CodigoISO.ToLower(),
                    CodigoIso = datos.CodigoISO,
                    NombrePais = datos.Nombre,
                    Porcentaje = datos.Porcentaje.HasValue ? datos.Porcentaje.Value : Decimal.Zero
                })
                .OrderByDescending(datos => datos.Porcentaje)
                .ToList();

                BanderasPaisesFondosVisible = BanderasPaisesFondos != null && BanderasPaisesFondos.Any();
            }
            #endregion

            #region Datos Suscripción / Reembolso 

            // Setting Riesgo also raises RiesgoStr, which formats the level for display.
            Riesgo = fondoInfo.CnmvNivelRiesgo;

            var plazoMinimo_Medida = fondoInfo.PlazoMinimoInversionMedida;
            var plazoMinimo_Unidad = fondoInfo.PlazoMinimoInversionUnidad?.ToLower();

            // When the measure is above one, a plural ending is added to the lowercased unit. The
            // ending is "es" if the unit equals the localized "Mes" text, otherwise "s". So
            // measure 3 with unit "Año" becomes "años", while measure 1 keeps the unit unchanged.
            if (plazoMinimo_Medida.HasValue && plazoMinimo_Medida.Value > Decimal.One)
            {
                plazoMinimo_Unidad += plazoMinimo_Unidad == GetLocalizedText("Mes")
                    ? "es"
                    : "s";
            }

            var hasPlazoMinimo = plazoMinimo_Medida.HasValue;

            if (hasPlazoMinimo && plazoMinimo_Unidad != null)
            {
                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one,
                // so 2.5 shows as "2" and 3.5 as "4". No text is set when the measure or the unit
                // is missing.
                PlazoMinimoInversion = $"{Convert.ToInt32(plazoMinimo_Medida.Value)} {plazoMinimo_Unidad}";
            }

            //CNMV
            Gestora = fondoInfo.Gestora;
            Depositario = fondoInfo.Depositario;
            FechaRegistro = fondoInfo.CnmvFechaInscripcion;
            NumeroRegistro = fondoInfo.CnmvNumero;
            ISIN = InputParameter.CodigoISIN;
            RatingMorningstar = fondoInfo.MorningStarRating;
            // The administrative block shows when any registry field has text or a rating exists.
            // It reads the Str properties, which are computed from the values assigned just above,
            // so those assignments must come first.
            MostrarInformacionAdministrativa =
                   !string.IsNullOrEmpty(Gestora)
                || !string.IsNullOrEmpty(Depositario)
                || !string.IsNullOrEmpty(FechaRegistroStr)
                || !string.IsNullOrEmpty(NumeroRegistroStr)
                || !string.IsNullOrEmpty(ISIN)
                || MostrarRatingMorningstar;


            // INFO FINANCIERA
            var simboloDivisa = await utilsManager.GetSimboloMoneda(fondoInfo.Moneda);
            // The symbol from GetSimboloMoneda is appended to the net assets and to both minimum
            // amounts below.
            var valorPatrimonio = fondoInfo.Patrimonio;

            // Commas become points before invariant parsing, so "2500000,5" parses as 2500000.5.
            // Above one million the value is divided by a million and shown with two decimals,
            // "millones" and the symbol, giving 2.50 or 2,50 depending on the current culture.
            // Below one million the full decimal is shown with the symbol. A null or unparsable
            // value leaves Patrimonio unchanged.
            if (valorPatrimonio != null && decimal.TryParse(valorPatrimonio.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal patrimonioMonedaOriginal))
            {
                if (patrimonioMonedaOriginal > 1000000)
                {
                    Patrimonio = string.Format("{0:0.00} {1} {2}", patrimonioMonedaOriginal / 1000000, "millones", simboloDivisa);
                }
                else if (patrimonioMonedaOriginal < 1000000)
                {
                    Patrimonio = $"{patrimonioMonedaOriginal} {simboloDivisa}";
                }
                else
                {
                    // Only exactly 1000000 reaches this branch, because the two comparisons above
                    // cover every other value.
                    Patrimonio = "1 millón " + simboloDivisa;
                }
            }

            // Reuses the minimum term text, so it is null whenever PlazoMinimoInversion was not
            // set.
            MinimaInversionRecomendada = PlazoMinimoInversion;


            // Each minimum amount is the raw value followed by a space and the currency symbol.
            ImporteMinimoSuscripcion = fondoInfo.InversionMinima + " " + simboloDivisa;
            ImporteMinimoMantener = fondoInfo.InversionMinimaMantener + " " + simboloDivisa;

            // A whole number of days selects the wording: 1 gives the localized "DiaHabil" text,
            // and 3 fills the "DiasHabiles" pattern with 3. Text that does not parse as an integer
            // leaves LiquidezReembolso unchanged.
            if (int.TryParse(fondoInfo.LiquidezReembolso, out int dias))
            {
                LiquidezReembolso = dias == 1 ? GetLocalizedText("DiaHabil") : string.Format(GetLocalizedText("DiasHabiles"), dias);
            }

            SostenibilidadMorningstar = fondoInfo.MorningStarSostenibilidad;

            // A sustainability value alone is enough to show the financial block, through
            // MostrarSostenibilidadMorningstar.
            MostrarInformacionFinanciera =
                !string.IsNullOrEmpty(Patrimonio) ||
                !string.IsNullOrEmpty(ImporteMinimoSuscripcion) ||
                !string.IsNullOrEmpty(ImporteMinimoMantener) ||
                !string.IsNullOrEmpty(LiquidezReembolso) ||
                MostrarSostenibilidadMorningstar;

            #endregion

            // COMISIONES
            ComisionGestion = fondoInfo.ComisionGestion + " %";
            // Management and custody fees are the raw values with " %" appended.
            ComisionDepositaria = fondoInfo.ComisionDepositaria + " %";
            if (fondoInfo?.ComisionSuscripcion != null)
            {
                // Only entries with both Texto and Porcentaje non-empty are kept, each shown as
                // "Texto Porcentaje %" and joined one per line. An entry with Texto "A" and
                // Porcentaje "2" gives "A 2 %". When no entry survives, or the list is null, the
                // text is "0,00 %".
                var listaDeTextoComisionesSuscripcion = fondoInfo?.ComisionSuscripcion?.Where(c => !string.IsNullOrEmpty(c?.Texto) && !string.IsNullOrEmpty(c?.Porcentaje))
                        .Select(c => c.Texto + " " + c.Porcentaje + " %");

                if (listaDeTextoComisionesSuscripcion?.Count() >= 1)
                {
                    ComisionSuscripcion = string.Join("\n", listaDeTextoComisionesSuscripcion);
                }
                else
                {
                    ComisionSuscripcion = "0,00 %";
                }
            }
            else
            {
                ComisionSuscripcion = "0,00 %";
            }

            // Redemption fees follow the same filtering, joining and "0,00 %" default as
            // subscription fees.
            if (fondoInfo?.ComisionReembolso != null)
            {
                var listaDeTextoComisionesReembolso = fondoInfo?.ComisionReembolso?.Where(c => !string.IsNullOrEmpty(c?.Texto) && !string.IsNullOrEmpty(c?.Porcentaje))
                        .Select(c => c.Texto + " " + c.Porcentaje + " %");

                if (listaDeTextoComisionesReembolso?.Count() >= 1)
                {
                    ComisionReembolso = string.Join("\n", listaDeTextoComisionesReembolso);
                }
                else
                {
                    ComisionReembolso = "0,00 %";
                }
            }
            else
            {
                ComisionReembolso = "0,00 %";
            }

            // The fees block shows when any of the four fee texts is non-empty.
            MostrarComisiones = !string.IsNullOrEmpty(ComisionGestion) ||
                                !string.IsNullOrEmpty(ComisionDepositaria) ||
                                !string.IsNullOrEmpty(ComisionSuscripcion) ||
                                !string.IsNullOrEmpty(ComisionReembolso);
        }

        /// <summary>
        /// Marks the fund as new when any of three dates falls after the moment one year before the
        /// local current time: constitution, first NAV, or the latest policy change. A fund
        /// constituted eleven months ago returns true. One constituted thirteen months ago, with no
        /// other recent date, returns false. Null fondoInfo gives false.
        /// </summary>
        private bool GetFondoNuevo()
        {
            if (fondoInfo != null)
            {
                var unAñoAntes = DateTime.Now.AddYears(-1);
                var added = fondoInfo.FechaConstitucion.HasValue && fondoInfo.FechaConstitucion.Value > unAñoAntes;
                var valorLiquidativo = fondoInfo.FechaPrimerValorLiquidativo.HasValue && fondoInfo.FechaPrimerValorLiquidativo.Value > unAñoAntes;
                // Max is taken only after Any confirms the list has items, since Max on an empty
                // sequence of values would throw.
                var politica = fondoInfo.FechasCambioPolitica?.Any() == true && fondoInfo.FechasCambioPolitica.Max() > unAñoAntes;
                if (added || valorLiquidativo || politica)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns, as text, the calendar year n years before the current local year.
        /// </summary>
        private string NYearsBefore(int n)
        {
            return (DateTime.Now.Year - n).ToString();
        }

        #region Properties
        /// <summary>
        /// Country rows with flag icon names, ordered by descending percentage;
        /// BanderasPaisesFondosVisible tells the view whether to show them.
        /// </summary>
        IList<PaisesFondosViewModel> _BanderasPaisesFondos;
        public IList<PaisesFondosViewModel> BanderasPaisesFondos
        {
            get { return _BanderasPaisesFondos; }
            set { SetProperty(ref _BanderasPaisesFondos, value); }
        }

        bool _BanderasPaisesFondosVisible;
        public bool BanderasPaisesFondosVisible
        {
            get { return _BanderasPaisesFondosVisible; }
            set { SetProperty(ref _BanderasPaisesFondosVisible, value); }
        }

        bool _PrincipalesSectoresVisible;
        public bool PrincipalesSectoresVisible
        {
            get { return _PrincipalesSectoresVisible; }
            set { SetProperty(ref _PrincipalesSectoresVisible, value); }
        }

        bool _ComposicionVisible;
        public bool ComposicionVisible
        {
            get { return _ComposicionVisible; }
            set { SetProperty(ref _ComposicionVisible, value); }
        }

        string _descripcion;
        public string Descripcion
        {
            get { return _descripcion; }
            set { this.SetProperty(ref _descripcion, value); }
        }

        string _titulo;
        public string Titulo
        {
            get { return _titulo; }
            set { this.SetProperty(ref _titulo, value); }
        }

        string _fechaValorLiquidativo;
        public string FechaValorLiquidativo
        {
            get { return _fechaValorLiquidativo; }
            set { this.SetProperty(ref _fechaValorLiquidativo, value); }
        }

        AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set { this.SetProperty(ref _importe, value); }
        }


        List<DocumentoFondos> _documentos;
        public List<DocumentoFondos> Documentos
        {
            get { return _documentos; }
            set { this.SetProperty(ref _documentos, value); }
        }

        string _Fecha;
        public string Fecha
        {
            get { return _Fecha; }
            set { this.SetProperty(ref _Fecha, value); }
        }

        string _NombreReducido;
        public string NombreReducido
        {
            get { return _NombreReducido; }
            set { this.SetProperty(ref _NombreReducido, value); }
        }

        string _Nombre;
        public string Nombre
        {
            get { return _Nombre; }
            set { this.SetProperty(ref _Nombre, value); }
        }

        AmountViewModel _totalFondo;
        public AmountViewModel TotalFondo
        {
            get { return this._totalFondo; }
            set { this.SetProperty(ref this._totalFondo, value); }
        }

        AmountViewModel _saldoPatrimonial;
        public AmountViewModel SaldoPatrimonial
        {
            get { return this._saldoPatrimonial; }
            set { this.SetProperty(ref this._saldoPatrimonial, value); }
        }

        AmountViewModel _movimientosPendientes;
        public AmountViewModel MovimientosPendientes
        {
            get { return this._movimientosPendientes; }
            set { this.SetProperty(ref this._movimientosPendientes, value); }
        }

        decimal? _rentabilidadTae;
        public decimal? RentabilidadTae
        {
            get { return this._rentabilidadTae; }
            // Raising RentabilidadTaeStr here keeps the formatted text in step, because that
            // property is computed on each read and has no backing field.
            set { this.SetProperty(ref this._rentabilidadTae, value); RaisePropertyChanged(nameof(RentabilidadTaeStr)); }
        }

        /// <summary>
        /// Fills the localized "Porcentaje" pattern with the value, and gives an empty string
        /// rather than null when there is no value.
        /// </summary>
        public string RentabilidadTaeStr => RentabilidadTae == null ? string.Empty : string.Format(GetLocalizedText("Porcentaje"), RentabilidadTae);

        string _InformacionReglamentaria;
        public string InformacionReglamentaria
        {
            get { return _InformacionReglamentaria; }
            set { this.SetProperty(ref _InformacionReglamentaria, value); }
        }

        string _ValorLiquidativo;
        public string ValorLiquidativo
        {
            get { return _ValorLiquidativo; }
            set { this.SetProperty(ref _ValorLiquidativo, value); }
        }

        bool _esGestoraTalvotix;
        public bool EsGestoraTalvotix
        {
            get { return _esGestoraTalvotix; }
            set { this.SetProperty(ref _esGestoraTalvotix, value); }
        }

        bool _EsFondoNuevo;
        public bool EsFondoNuevo
        {
            get { return this._EsFondoNuevo; }
            set { this.SetProperty(ref this._EsFondoNuevo, value); }
        }

        List<RentabilidadFondoItemViewModel> _historicoRentabilidadSimple;
        public List<RentabilidadFondoItemViewModel> HistoricoRentabilidadSimple
        {
            get { return _historicoRentabilidadSimple; }
            // Also raises MostrarHistoricoRentabilidadSimple, whose value comes from the
            // IsNotNullOrEmpty helper applied to this list.
            set { this.SetProperty(ref _historicoRentabilidadSimple, value); RaisePropertyChanged(nameof(MostrarHistoricoRentabilidadSimple)); }
        }

        public bool MostrarHistoricoRentabilidadSimple => HistoricoRentabilidadSimple.IsNotNullOrEmpty();

        List<RentabilidadFondoItemViewModel> _rentabilidadAcumuladaTAE;
        public List<RentabilidadFondoItemViewModel> RentabilidadAcumuladaTAE
        {
            get { return _rentabilidadAcumuladaTAE; }
            // Also raises MostrarRentabilidadAcumuladaTAE so the section's visibility follows the
            // new list.
            set { this.SetProperty(ref _rentabilidadAcumuladaTAE, value); RaisePropertyChanged(nameof(MostrarRentabilidadAcumuladaTAE)); }
        }

        public bool MostrarRentabilidadAcumuladaTAE => RentabilidadAcumuladaTAE.IsNotNullOrEmpty();

        #region Commands
        IMvxCommand _verDocumentoCommand;
        /// <summary>
        /// Created on first read and cached, so bindings keep the same command instance; each
        /// execution receives the tapped DocumentoFondos.
        /// </summary>
        public IMvxCommand VerDocumentoCommand => _verDocumentoCommand ?? (_verDocumentoCommand = new MvxCommand<DocumentoFondos>(async (DocumentoFondos doc) => await VerDocumentoCommandExecute(doc)));

        /// <summary>
        /// On Android the document opens through OnWritePermissionGranted only after
        /// CheckPermissions passes. A failed check or an unresolved permission service ends without
        /// opening anything. On other platforms a document with a URL is downloaded and shown in
        /// DocumentViewModel, and one without a URL is ignored. Errors go to HandleTalvotixError
        /// without navigating back, and finally clears IsBusy, even after the early return.
        /// </summary>
        async Task VerDocumentoCommandExecute(DocumentoFondos documentoSelected)
        {
            try
            {
                IsBusy = true;

                // On iOS the screen title is emptied here and again after the download, before the
                // viewer is opened.
                if (App.IsiOS())
                {
                    Title = string.Empty;
                }

                if (App.IsAndroid())
                {
                    var permissionService = Mvx.IoCProvider.Resolve<IPermissionsService>();
                    if (permissionService != null)
                    {
                        if (!permissionService.CheckPermissions())
                        {
                            return;
                        }
                        else
                        {
                            await OnWritePermissionGranted(documentoSelected);
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(documentoSelected.URL))
                    {
                        var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                        // DownloadFile takes the URL and the display name; its result is passed to
                        // the viewer as Document.
                        var document = await documentManager.DownloadFile(documentoSelected.URL, documentoSelected.Nombre);

                        if (App.IsiOS())
                        {
                            Title = string.Empty;
                        }

                        await this._navigationService.Navigate<DocumentViewModel, DocumentViewModelArgs>
                        (
                           new DocumentViewModelArgs
                           {
                               Document = document,
                               Title = documentoSelected.Nombre
                           }
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }

            return;
        }

        /// <summary>
        /// Downloads the document and opens it in EmbedPdfWebViewModel with the current Title. It
        /// handles its own busy state and errors. When called from VerDocumentoCommandExecute,
        /// IsBusy is cleared here first and then again by the caller.
        /// </summary>
        public async Task OnWritePermissionGranted(DocumentoFondos documentoSelected)
        {
            try
            {
                IsBusy = true;

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                var document = await documentManager.DownloadFile(documentoSelected.URL, documentoSelected.Nombre);

                var service = Mvx.IoCProvider.Resolve<IPdfService>();

                // The downloaded result is passed to the embedded viewer as Url.
                var args = new EmbedPdfWebViewModelArgs
                {
                    Title = Title,
                    Url = document
                };

                await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(args);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Composición
        IEnumerable<ValorComposicionFondoViewModel> _composicion;
        public IEnumerable<ValorComposicionFondoViewModel> Composicion
        {
            get { return _composicion; }
            set { SetProperty(ref _composicion, value); }
        }
        #endregion

        #region Sectores viewmodelS
        IEnumerable<SectorFondoViewModel> _principalesSectores;
        public IEnumerable<SectorFondoViewModel> PrincipalesSectores
        {
            get { return _principalesSectores; }
            set { SetProperty(ref _principalesSectores, value); }
        }
        #endregion

        #region GENERAL
        int? _riesgo;
        public int? Riesgo
        {
            get { return _riesgo; }
            // Also raises RiesgoStr, which is computed from this value.
            set { SetProperty(ref _riesgo, value); RaisePropertyChanged(nameof(RiesgoStr)); }
        }

        /// <summary>
        /// Fills the localized "Riesgo" pattern with the level, or gives null when there is none.
        /// </summary>
        public string RiesgoStr => Riesgo == null ? null : string.Format(GetLocalizedText("Riesgo"), Riesgo);

        string _plazoMinimoInversion;
        public string PlazoMinimoInversion
        {
            get { return _plazoMinimoInversion; }
            set { SetProperty(ref _plazoMinimoInversion, value); }
        }

        //CNMV

        string _gestora;
        public string Gestora
        {
            get { return _gestora; }
            set { SetProperty(ref _gestora, value); }
        }

        string _depositario;
        public string Depositario
        {
            get { return _depositario; }
            set { SetProperty(ref _depositario, value); }
        }

        DateTime? _fechaRegistro;
        public DateTime? FechaRegistro
        {
            get { return _fechaRegistro; }
            set { SetProperty(ref _fechaRegistro, value); RaisePropertyChanged(nameof(FechaRegistroStr)); }
        }
        /// <summary>
        /// Null when there is no date, so the administrative check treats a missing date as empty;
        /// otherwise formatted dd/MM/yyyy.
        /// </summary>
        public string FechaRegistroStr => FechaRegistro == null ? null : FechaRegistro.Value.ToString("dd/MM/yyyy");


        int? _numeroRegistro;
        public int? NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { SetProperty(ref _numeroRegistro, value); RaisePropertyChanged(nameof(NumeroRegistroStr)); }
        }
        /// <summary>
        /// Null when there is no number, which the administrative check treats as empty.
        /// </summary>
        public string NumeroRegistroStr => NumeroRegistro == null ? null : NumeroRegistro.Value.ToString();

        string _isin;
        public string ISIN
        {
            get { return _isin; }
            set { SetProperty(ref _isin, value); }
        }

        int? _ratingMorningstar;
        public int? RatingMorningstar
        {
            get { return _ratingMorningstar; }
            set { SetProperty(ref _ratingMorningstar, value); RaisePropertyChanged(nameof(MostrarRatingMorningstar)); }
        }

        /// <summary>
        /// True whenever a rating exists, which alone is enough to show the administrative block.
        /// </summary>
        public bool MostrarRatingMorningstar => RatingMorningstar != null;

        bool _mostrarInformacionAdministrativa;
        public bool MostrarInformacionAdministrativa
        {
            get { return _mostrarInformacionAdministrativa; }
            set { SetProperty(ref _mostrarInformacionAdministrativa, value); }
        }
        #endregion

        #region INFORMACION FINANCIERA

        string _patrimonio;
        public string Patrimonio
        {
            get { return _patrimonio; }
            set { SetProperty(ref _patrimonio, value); }
        }

        string _minimaInversionRecomendada;
        public string MinimaInversionRecomendada
        {
            get { return _minimaInversionRecomendada; }
            set { SetProperty(ref _minimaInversionRecomendada, value); }
        }

        string _importeMinimoSuscripcion;
        public string ImporteMinimoSuscripcion
        {
            get { return _importeMinimoSuscripcion; }
            set { SetProperty(ref _importeMinimoSuscripcion, value); }
        }

        string _importeMinimoMantener;
        public string ImporteMinimoMantener
        {
            get { return _importeMinimoMantener; }
            set { SetProperty(ref _importeMinimoMantener, value); }
        }

        string _liquidezReembolso;
        public string LiquidezReembolso
        {
            get { return _liquidezReembolso; }
            set { SetProperty(ref _liquidezReembolso, value); }
        }

        int? _sostenibilidadMorningstar;
        public int? SostenibilidadMorningstar
        {
            get { return _sostenibilidadMorningstar; }
            set { SetProperty(ref _sostenibilidadMorningstar, value); RaisePropertyChanged(nameof(MostrarSostenibilidadMorningstar)); }
        }

        /// <summary>
        /// True whenever a sustainability value exists, which alone is enough to show the financial
        /// block.
        /// </summary>
        public bool MostrarSostenibilidadMorningstar => SostenibilidadMorningstar != null;

        bool _mostrarInformacionFinanciera;
        public bool MostrarInformacionFinanciera
        {
            get { return _mostrarInformacionFinanciera; }
            set { SetProperty(ref _mostrarInformacionFinanciera, value); }
        }

        #endregion

        #region COMISIONES
        string _comisionGestion;
        public string ComisionGestion
        {
            get { return this._comisionGestion; }
            set { this.SetProperty(ref this._comisionGestion, value); }
        }

        string _comisionDepositaria;
        public string ComisionDepositaria
        {
            get { return this._comisionDepositaria; }
            set { this.SetProperty(ref this._comisionDepositaria, value); }
        }

        string _comisionSuscripcion;
        public string ComisionSuscripcion
        {
            get { return this._comisionSuscripcion; }
            set { this.SetProperty(ref this._comisionSuscripcion, value); }
        }

        string _comisionReembolso;
        public string ComisionReembolso
        {
            get { return this._comisionReembolso; }
            set { this.SetProperty(ref this._comisionReembolso, value); }
        }

        bool _mostrarComisiones;
        public bool MostrarComisiones
        {
            get { return _mostrarComisiones; }
            set { SetProperty(ref this._mostrarComisiones, value); }
        }

        #endregion
        #endregion
    }
}
