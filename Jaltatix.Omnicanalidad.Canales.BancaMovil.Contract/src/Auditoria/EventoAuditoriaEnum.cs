/*
 * Assigns each audit event a fixed integer code, grouped by feature area, and uses
 * DescriptionAttribute from System.ComponentModel to give some members a readable label. Most
 * members carry an explicit value. The groups leave unassigned ranges between them, so a new event
 * can take a free number without moving any existing one. A few names are aliases that share
 * another member's value, which makes the two names the same event. From CrearPinTarjeta onward
 * members have no initialiser and count up by one from VERD = 879, so their values depend on their
 * position in the list.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria
{
    /// <summary>
    /// Audit event codes. Every value is set explicitly, so the number does not depend on where a
    /// member is declared. Some blocks are not in numeric order, for example ON38 = 818 sits
    /// between 389 and 390. A value, once assigned, identifies that event wherever it is stored or
    /// compared, so changing it remaps the event.
    /// </summary>
    public enum EventoAuditoriaEnum
    {
        /// <summary>
        /// Zero is the default of an unset field of this type, so an uninitialised value reads as
        /// GeneralLlamadaConvivencia.
        /// </summary>
        GeneralLlamadaConvivencia = 0,
        /// <summary>
        /// Values 1 to 21 run without a gap, so a new event placed in this block needs a number
        /// outside this run.
        /// </summary>
        LoginInicioSesion = 1,
        SeleccionarContrato = 2,
        SeleccionarContratoAutomatico = 3,
        GDPRActualizarDatos = 4,
        GDPRVerMasTarde = 5,
        AceptarCondicionesIBDN = 6,
        RechazarCondicionesIBDN = 7,
        AltaAccesoTarjeta = 8,
        NoAceptacionAccesoTarjeta = 9,
        ConsultaDashboard = 10,
        ConsultaMovimientosDesdeActividadReciente = 11,
        ConsultaMovimientosCuentaDesdeCuenta = 12,
        ConsultaSidebarDerechoCuenta = 13,
        ConsultaRetencionesCuenta = 14,
        ConsultaLinkPieContratosTipo = 15,
        ConsultaLinkPieCGCProtocolizadas = 16,
        ConsultaLinkPieAvisoLegal = 17,
        ConsultaLinkPieEjercicioDerechos = 18,
        ConsultaLinkPieRevocación = 19,
        ConsultaLinkPieTarifasYCondiciones = 20,
        ConsultaLinkPieTablonAnuncios = 21,


        /// <summary>
        /// The numbering has gaps, for example 32 is never assigned here. A new member must take a
        /// number that no existing member uses.
        /// </summary>
        ConsultaMovimientosTarjeta = 22,
        /// <summary>
        /// Card events run from 22 to 31 without a gap, with the consultation members first and the
        /// Tarjetas members after them.
        /// </summary>
        ConsultaSituacionTarjetaSidebarDerecho = 23,
        ConsultaDisponibleTarjetaSidebarDerecho = 24,
        TarjetasConsultaMovimientosTarjetaInactiva = 25,
        TarjetasCambioModalidadPago = 26,
        TarjetasCambioLimites = 27,
        TarjetasCambioTipoOperatoria = 28,
        TarjetasAnular = 29,
        TarjetasActivar = 30,
        TarjetasConsultaPIN = 31,

        /// <summary>
        /// The merchant codes start at 33 because 32 is left unused.
        /// </summary>
        ComerciosConsultaOperaiconesLiquidadas = 33,
        /// <summary>
        /// The plain and TPV members mirror each other three values apart:
        /// ComerciosInformacionComercio is 35 and ComerciosTPVInformacionComercio is 38, and the
        /// two non-settled consultations are 34 and 37.
        /// </summary>
        ComerciosConsultaOperacionesNoLiquidadas = 34,
        ComerciosInformacionComercio = 35,
        ComerciosTPVConsultaOperacionesLiquidadas = 36,
        ComerciosTPVConsultaOperacionesNoLiquidadas = 37,
        ComerciosTPVInformacionComercio = 38,

        /// <summary>
        /// The tab consultations take 39 to 43, straight after the last merchant value, 38.
        /// </summary>
        ConsultaPestañaInversion = 39,
        ConsultaPestañaFinanciacion = 40,
        ConsultaPestañaSeguros = 41,
        ConsultaPestañaComex = 42,
        ConsultaPestañaCobroYPagos = 43,

        /// <summary>
        /// The next value after 43 is 54. Values 44 to 53 are not assigned here.
        /// </summary>
        BuzonIconoSobre = 54,
        BuzonAbrirDocumentoDesdeConsultaMov = 55,
        /// <summary>
        /// CuentasDescargaDocumento is an alias: it and BuzonAbrirDocumentoDesdeConsultaMov both
        /// equal 55, so either name stores and compares as the same event. When two names share a
        /// value, ToString may return either name.
        /// </summary>
        CuentasDescargaDocumento = BuzonAbrirDocumentoDesdeConsultaMov,
        BuzonVisualizacionDocumento = 56,
        BuzonMarcarComoLeidoNoLeido = 57,
        BuzonSolicitarDuplicado = 58,
        BuzonConsultaDeDocumentos = 59,
        BuzonBusquedaAvanzada = 60,
        /// <summary>
        /// The mailbox block ends at 61, and 62 has no member.
        /// </summary>
        BuzonBusquedaDesdeApartadoDeCorreos = 61,

        /// <summary>
        /// The settings block starts at 63 and jumps from 66 to 70, so 67 to 69 are free.
        /// </summary>
        AjustesMisDatosConsultaEmail = 63,
        AjustesMisDatosModificarEmail = 64,
        AjustesMisDatosConsultaTelefono = 65,
        AjustesGDPRConsultaDocumento = 66,
        AjustesGDPRCorroboracionConsentimientos = 70,
        AjustesOperacionesfavoritas = 71,

        /// <summary>
        /// Values 72 to 75 have no member, and 76 is the only value in this group.
        /// </summary>
        RecargaMovilTarjeta = 76,

        AltaAgendaMovil = 77,
        BajaAgendaMovil = 78,
        ModificacionAgendaMovil = 79,

        FinanciacionOperacionesTarjetaDeCredito = 81,

        /// <summary>
        /// Values 80 and 82 to 90 are unassigned. This settings group then runs without a gap from
        /// 91 to 101.
        /// </summary>
        AjustesOrdenarcuentas = 91,
        AjustesRenombrarcuentas = 92,
        AjustesActividadReciente = 93,
        AjustesClavesCambioclaveacceso = 94,
        AjustesClavesCambioclavefirma = 95,
        AjustesClavesSolicitudSMSparacambioclavefirma = 96,
        AjustesClavesValidaciónSMSparacambioclavefirma = 97,
        AjustesClavesActivartarjetaclaves = 98,
        AjustesClavesDesactivartarjetaclaves = 99,
        AjustesClavesSolicitartarjetaclaves = 100,
        AjustesClavesRenovacióntarjetaclaves = 101,

        /// <summary>
        /// Values 102 to 114 are unassigned. The transfer block starts at 115 and leaves out 117,
        /// so it jumps from 116 to 118.
        /// </summary>
        CobrosypagosTrapasoentrecuentaspropias = 115,
        CobrosypagosTraspasoentrecuentaspropiasendivisas = 116,
        CobrosypagosTransferenciaentrecuentasTalvotixdivisas = 118,
        CobrosypagosTransferenciaentrecuentasTalvotix = 119,
        CobrosypagosTransferenciainmediata = 120,
        CobrosypagosTransferenciaswift = 121,
        CobrosypagosTransferenciaSEPAnacional = 122,
        CobrosypagosTransferenciaSEPAinternacional = 123,
        CobrosypagosTransferenciaOMF = 124,
        CobrosypagosConsultadetransferencias = 125,

        /// <summary>
        /// Standing-order events continue straight after the transfer block at 126 to 129.
        /// </summary>
        CobrosypagosAltaTransferenciaPeriódica = 126,
        CobrosypagosDetalleOrdenPermanente = 127,
        CobrosypagosBajaOrdenPermanente = 128,
        CobrosypagosModificacionOrdenPermanente = 129,

        /// <summary>
        /// After the standing-order block ends at 129, 130 to 149 are unassigned. Values 150 to 157
        /// then run without a gap across this group, the agenda group and ErrorBlanqueo.
        /// </summary>
        CobrosyPagosRealizadaOperacionPostFinanciacion = 150,
        CobrosyPagosRealizadaOperacionPreFinanciacion = 151,
        CobrosYPagosFinanciacionTransferencia = 152,
        CobrosYPagosConsultaOrdenPermanente = 153,

        AgendaAltaBeneficiarios = 154,
        AgendaBajaBeneficiarios = 155,
        AgendaModificacionBeneficiario = 156,

        ErrorBlanqueo = 157,

        /// <summary>
        /// Values 158 and 159 are unassigned.
        /// </summary>
        CobrosYPagosAnularTransferencia = 160,

        /// <summary>
        /// Values 161 to 176 run without a gap across this group and the two that follow it.
        /// </summary>
        PrestamoIBDSinSeguro = 161,
        FormalizacionSeguroPrestamoIBD = 162,
        PrestamoIBDConSeguro = 163,

        GestionDocumentalPrestamo = 164,

        MuroSolicitarCita = 165,
        MuroConsultarProximasCitas = 166,
        MuroConsultarCitasPasadas = 167,
        MuroCrearConversacion = 168,
        MuroConsultarConversacionesActivas = 169,
        MuroEntrarEnUnaConversacionActiva = 170,
        MuroEntrarEnUnaConversacionArchivada = 171,
        MuroCrearMensajeConDocumento = 172,
        MuroCrearMensajeSinDocumento = 173,
        MuroConsultaDocumentosCompartidos = 174,
        MuroAbrirUnDocumentoCompartido = 175,
        MuroConsultarConversacionesArchivadas = 176,

        /// <summary>
        /// Values 177 to 181 run without a gap. The next group starts at 188, leaving 182 to 187
        /// free.
        /// </summary>
        FondosBuscadorBusquedaDatosGenerales = 177,
        FondosBuscadorTabRentabilidadActual = 178,
        FondosBuscadorTabRentabilidadHistorica = 179,
        FondosBuscadorVerDetalleFondo = 180,

        FondosComparadorComparar = 181,

        /// <summary>
        /// Within this group 189 and 192 are unassigned, so consecutive members are not always one
        /// apart: 188, 190, 191, 193.
        /// </summary>
        FondosConsultaFondosPosicion = 188,
        FondosConsultaSidebarFondos = 190,
        FondosConsultaMovimientosPendientesDeUnFondo = 191,
        FondosConsultaMovimientos = 193,
        FondosConsultaOrdenes = 194,
        FondosConsultaMovimientosPendientes = 195,
        FondosConsultaDetalleOrden = 196,

        /// <summary>
        /// Values 197 to 227 run without a gap. The Core and Inicio groups list the same five
        /// operations in the same order, so with the current numbers each Inicio value is its Core
        /// value plus 5. For example, FondosAnulacionSuscripcionCore is 199 and
        /// FondosAnulacionSuscripcionInicio is 204.
        /// </summary>
        FondosAnulacionTraspasoParcialCore = 197,
        FondosAnulacionTraspasoTotalCore = 198,
        FondosAnulacionSuscripcionCore = 199,
        FondosAnulacionReembolsoParcialCore = 200,
        FondosAnulacionReembolsoTotalCore = 201,

        FondosAnulacionTraspasoParcialInicio = 202,
        FondosAnulacionTraspasoTotalInicio = 203,
        FondosAnulacionSuscripcionInicio = 204,
        FondosAnulacionReembolsoParcialInicio = 205,
        FondosAnulacionReembolsoTotalInicio = 206,

        /// <summary>
        /// In the Reembolso steps, 207 to 214, each Core member closes its own partial or total
        /// run, at 211 and 214. In the Traspaso steps, 220 to 227, both Core members come after all
        /// four partial and total steps, at 226 and 227.
        /// </summary>
        FondosReembolsoSeleccionCuenta = 207,
        FondosReembolsoSeleccionFondo = 208,
        FondosReembolsoParcialSeleccionImporte = 209,
        FondosReembolsoParcialAceptacionDeCondiciones = 210,
        FondosReembolsoParcialCore = 211,
        FondosReembolsoTotalSeleccionImporte = 212,
        FondosReembolsoTotalAceptacionDeCondiciones = 213,
        FondosReembolsoTotalCore = 214,
        FondosSuscripcionSeleccionCuenta = 215,
        FondosSuscripcionSeleccionFondo = 216,
        FondosSuscripcionSeleccionImporte = 217,
        FondosSuscripcionAceptacionDeCondiciones = 218,
        FondosSuscripcionCore = 219,
        FondosTraspasoSeleccionCuenta = 220,
        FondosTraspasoSeleccionFondo = 221,
        FondosTraspasoParcialSeleccionImporte = 222,
        FondosTraspasoParcialAceptacionDeCondiciones = 223,
        FondosTraspasoTotalSeleccionImporte = 224,
        FondosTraspasoTotalAceptacionDeCondiciones = 225,
        FondosTraspasoParcialCore = 226,
        FondosTraspasoTotalCore = 227,

        /// <summary>
        /// Values 228 to 230 have no member.
        /// </summary>
        PlanesAportacionUnicaSeleccionCuentaAhorro = 231,
        PlanesAportacionUnicaAltaCuentaPlan = 232,
        PlanesAportacionUnicaSeleccionCuentaPlan = 233,
        PlanesAportacionUnicaSeleccionPlan = 234,
        PlanesAportacionUnicaSeleccionImporteAportacionInicial = 235,
        PlanesAportacionUnicaSeleccionImportePlan = 236,
        PlanesAportacionUnicaAceptacionCondicionesAportacioninicial = 237,
        PlanesAportacionUnicaAportacionInicialAltaPlan = 238,

        /// <summary>
        /// The summary events 239 and 240 follow the individual steps of the single-contribution
        /// flow, 231 to 238.
        /// </summary>
        PlanesAportacionUnica = 239,
        PlanesAportacionPeriodica = 240,

        PlanesTraspasoInternoSeleccionCuentaPlan = 241,
        PlanesTraspasoInternoSeleccionPlan = 242,
        PlanesTraspasoInternoTraspasoParcialSeleccionImporte = 243,
        PlanesTraspasoInternoTraspasoParcialAceptacionCondiciones = 244,
        PlanesTraspasoInternoTraspasoTotalSeleccionImporte = 244,
        PlanesTraspasoInternoTraspasoTotalAceptacionCondiciones = 246,
        PlanesTraspasoInternoTraspasoParcialAltaPlan = 247,
        PlanesTraspasoInternoTraspasoTotalAltaPlan = 248,

        PlanesTraspasoInternoTotal = 249,

        /// <summary>
        /// The external transfer events take 250 to 252, following PlanesTraspasoInternoTotal =
        /// 249.
        /// </summary>
        PlanesTraspasoExternoTraspasoParcialAltaPlan = 250,
        PlanesTraspasoExternoTraspasoTotalAltaPlan = 251,

        PlanesTraspasoExterno = 252,

        /// <summary>
        /// Values 253 to 261 run without a gap.
        /// </summary>
        PlanesSituacionCuentaPlanes = 253,
        PlanesSituacionPlan = 254,
        PlanesInformacionPlan = 255,
        PlanesOrdenes = 256,
        PlanesDetalleOrden = 257,
        PlanesSolicitarAnularAportacion = 258,
        PlanesListadoMovimientos = 259,
        PlanesDetalleMovimiento = 260,
        PlanesAnularAportacion = 261,

        /// <summary>
        /// The signature members take 262 to 271 but list the operations in a different order from
        /// the Core and Inicio groups, so no fixed offset maps one group onto another.
        /// FondosAnulacionSuscripcionFirma is 267 against Core 199, a difference of 68, while
        /// FondosAnulacionTraspasoParcialFirma is 270 against Core 197, a difference of 73.
        /// </summary>
        FondosSuscripcionFirma = 262,
        FondosReembolsoParcialFirma = 263,
        FondosReembolsoTotalFirma = 264,
        FondosTraspasoTotalFirma = 265,
        FondosTraspasoParcialFirma = 266,

        FondosAnulacionSuscripcionFirma = 267,
        FondosAnulacionReembolsoParcialFirma = 268,
        FondosAnulacionReembolsoTotalFirma = 269,
        FondosAnulacionTraspasoParcialFirma = 270,
        FondosAnulacionTraspasoTotalFirma = 271,

        /// <summary>
        /// PlanesTraspasoInternoParcial = 272 sits apart from PlanesTraspasoInternoTotal = 249, so
        /// the partial and total pair is not adjacent.
        /// </summary>
        PlanesTraspasoInternoParcial = 272,

        /// <summary>
        /// Values 273 to 278 run without a gap. The next value, 295, leaves 279 to 294 free.
        /// </summary>
        PlanesAportacionUnicaFirma = 273,
        PlanesAportacionPeriodicaFirma = 274,
        PlanesTraspasoInternoParcialFirma = 275,
        PlanesTraspasoInternoTotalFirma = 276,
        PlanesTraspasoExternoFirma = 277,
        PlanesAnulacionAportacionUnicaFirma = 278,

        PlanesAportacionPeriodicaIniciar = 295,
        PlanesAportacionPeriodicaAltaCrearCuentaPlanes = 296,
        PlanesAportacionPeriodicaAltaAceptacionCondiciones = 297,
        PlanesAportacionPeriodicaAltaResumen = 298,

        /// <summary>
        /// Values 295 to 308 run without a gap. The steps at 299 to 301, 303 to 305 and 306 to 308
        /// each follow a Resumen, Firma, Finalizada order.
        /// </summary>
        PlanesAportacionPeriodicaAnularAltaResumen = 299,
        PlanesAportacionPeriodicaAnularAltaFirma = 300,
        PlanesAportacionPeriodicaAnularAltaFinalizada = 301,

        PlanesAportacionPeriodicaVerDetalle = 302,

        PlanesAportacionPeriodicaModificarResumen = 303,
        PlanesAportacionPeriodicaModificarFirma = 304,
        PlanesAportacionPeriodicaModificarFinalizada = 305,
        PlanesAportacionPeriodicaAnularModificacionResumen = 306,
        PlanesAportacionPeriodicaAnularModificacionFirma = 307,
        PlanesAportacionPeriodicaAnularModificacionFinalizada = 308,

        /// <summary>
        /// Values 309 to 347 are unassigned. The suspension steps keep the same Resumen, Firma,
        /// Finalizada order at 348 to 350, and 351 to 354 follow without a gap.
        /// </summary>
        PlanesAportacionPeriodicaSuspensionResumen = 348,
        PlanesAportacionPeriodicaSuspensionFirma = 349,
        PlanesAportacionPeriodicaSuspensionFinalizada = 350,

        FondosSistematicosAltaAportacionFinalizada = 351,
        FondosSistematicosAltaReembolsoFinalizada = 352,

        FondosSistematicosModificarFinalizada = 353,
        FondosSistematicosSuspenderFinalizada = 354,

        /// <summary>
        /// These four-letter codes are used as they stand, with no wider meaning given in this
        /// code.
        /// </summary>
        PFMA = 355,
        PFMB = 356,
        PFMC = 357,
        /// <summary>
        /// Values 355 to 373 run without a gap, but letter order is not value order. PFMN = 358
        /// comes between PFMC and PFME, PFMQ = 361 comes between PFMD and PFMF, and PFMZ = 373
        /// closes the run.
        /// </summary>
        PFMN = 358,
        PFME = 359,
        PFMD = 360,
        PFMQ = 361,
        PFMF = 362,
        PFMH = 363,
        PFMI = 364,
        PFMG = 365,
        PFMJ = 366,
        PFMK = 367,
        PFML = 368,
        PFMM = 369,
        PFMO = 370,
        PFMP = 371,
        PFMR = 372,
        PFMZ = 373,


        /// <summary>
        /// Source order does not follow value order here. ON38 = 818 is declared before ON41 = 390.
        /// </summary>
        ON01 = 374,
        ON02 = 375,
        ON03 = 376,
        ON11 = 377,
        ON12 = 378,
        ON13 = 379,
        ON21 = 380,
        ON22 = 381,
        ON23 = 382,
        ON31 = 383,
        ON32 = 384,
        ON33 = 385,
        ON34 = 386,
        ON35 = 387,
        ON36 = 388,
        ON37 = 389,
        ON38 = 818,
        /// <summary>
        /// Leaving ON38 aside, the ON members fill 374 to 398 with no gap, so ON41 takes 390, one
        /// after ON37.
        /// </summary>
        ON41 = 390,
        ON42 = 391,
        ON43 = 392,
        ON44 = 393,
        ON45 = 394,
        ON51 = 395,
        ON52 = 396,
        ON53 = 397,
        ON54 = 398,

        /// <summary>
        /// The AGR, OF and OC members and MUCN continue from 399 to 426 without a gap. As in the
        /// PFM run, letter order is not value order: AGRB = 403 follows AGRD = 402.
        /// </summary>
        AGRA = 399,
        AGRI = 400,
        AGRC = 401,
        AGRD = 402,
        AGRB = 403,
        AGRM = 404,

        OF01 = 405,
        OF02 = 406,
        OF03 = 407,
        OF04 = 408,
        OF05 = 409,
        OF06 = 410,
        OF07 = 411,
        OF08 = 412,
        OF09 = 413,
        OF10 = 414,
        OF11 = 415,
        OC01 = 416,
        OC02 = 417,
        OC03 = 418,
        OC04 = 419,
        OC05 = 420,
        OC06 = 421,
        OC07 = 422,
        OC08 = 423,
        OC09 = 424,
        OC10 = 425,
        MUCN = 426,
        /// <summary>
        /// Values 427 to 432 have no member. This event takes 433, away from the other
        /// FondosSistematicos events at 351 to 354.
        /// </summary>
        FondosSistematicosAnularModificacionFinalizada = 433,

        PlanesAnulacionTraspasoExterno = 444,

        /// <summary>
        /// Values 445 to 465 have no member before 466, and 467 has none either, so the next value
        /// is 468.
        /// </summary>
        InicioSesionSoloConsultas = 466,

        /// <summary>
        /// Only members carrying a Description attribute have a readable label through
        /// System.ComponentModel. The other members have none.
        /// </summary>
        [Description("Bizum - Envío de dinero")]
        WICA = 468,
        [Description("Bizum - Abono de dinero")]
        WIAB = 469,

        /// <summary>
        /// Values 470 to 495 are unassigned, so the next three labelled events resume at 496 to
        /// 498.
        /// </summary>
        [Description("Bizum - Anulación")]
        WIAN = 496,
        [Description("Bizum - Anulación abono")]
        WIAA = 497,
        [Description("Bizum - Devolución")]
        WIDE = 498,
        /// <summary>
        /// PayEnvioDinero = 504 has no Description, unlike the labelled events just above it.
        /// Values 499 to 503 have no member.
        /// </summary>
        PayEnvioDinero = 504,

        /// <summary>
        /// The trailing comments pair each value with its screen identifier. Values 505 to 525 are
        /// contiguous.
        /// </summary>
        CorreosCashSacarEfectivoElecciónCuenta = 505, //AMSCOR01
        CorreosCashSacarEfectivoDestinatario = 506, //AMSCOR02
        CorreosCashSacarADomicilioDomicilio = 507, //AMSCOR03-01
        CorreosCashSacarADomicilioImporte = 508, //AMSCOR03-02
        CorreosCashSacarADomicilioFirma = 509,//AMSCOR03-03
        CorreosCashSacarADomicilioCancelar = 510, //AMSCOR03-04
        CorreosCashSacarADomicilioRepetir = 511, //AMSCOR03-05
        CorreosCashSacarEnCorreosImporte = 512,//AMSCOR04-01
        CorreosCashSacarEnCorreosFirma = 513,//AMSCOR04-02
        CorreosCashSacarEnCorreosCancelar = 514,//AMSCOR04-03
        CorreosCashSacarEnCorreosRepetir = 515,//AMSCOR04-04

        CorreosCashIngresarEfectivoElecciónCuenta = 516,  //AMSCOR05-01
        CorreosCashIngresarEfectivoFirma = 517, //AMSCOR05-02
        CorreosCashIngresarEfectivoCancelar = 518, //AMSCOR05-03
        CorreosCashIngresarEfectivoRepetir = 519, //AMSCOR05-04

        CorreosCashOperacionesDeRetirada = 520,  //AMSCOR06-01
        CorreosCashOperacionesDeRetiradaFiltrado = 521, //AMSCOR06-02
        CorreosCashOperacionesDeRetiradaDetalle = 522, //AMSCOR06-03

        CorreosCashOperacionesDeIngreso = 523, //AMSCOR07-01
        CorreosCashOperacionesDeIngresoFiltrado = 524, //AMSCOR07-02
        CorreosCashOperacionesDeIngresoDetalle = 525,  //AMSCOR07-03

        /// <summary>
        /// Values 526 to 546 have no member. The Autos and Decesos groups share one pattern, taking
        /// the first, third and fourth values of a four-value span and leaving out the second. Each
        /// Decesos value is therefore its Autos value plus 16: 547 to 563, 549 to 565 and 550 to
        /// 566.
        /// </summary>
        SeguroAutosRecuperacion = 547,
        SeguroAutosGuardado = 549,
        SeguroAutosContratacion = 550,

        SeguroDecesosRecuperacion = 563,
        SeguroDecesosGuardado = 565,
        SeguroDecesosContratacion = 566,

        /// <summary>
        /// Values 567 to 583 run without a gap. Then 584 to 587 have no member before DESC = 588,
        /// and 589 to 591 follow it directly.
        /// </summary>
        LOGF = 567,
        IFPC = 568,
        IFVC = 569,
        IFIN = 570,
        IFSA = 571,
        IFAY = 572,
        IFLL = 573,
        IFAT = 574,
        IFCU = 575,
        IFCI = 576,
        IFCD = 577,
        IFTA = 578,
        IFTI = 579,
        IFTD = 580,
        IFCO = 581,
        IFCV = 582,
        IFNA = 583,

        DESC = 588,

        INCC = 589,
        SSMC = 590,
        VSMC = 591,

        /// <summary>
        /// Value 598 stands alone, and the next group starts at 619.
        /// </summary>
        SolicitudTarjetaFinanciera = 598,
        MetaContratacionAltaCuenta = 619,
        MetaOperacionCreacion = 620,
        MetaOperacionModificacion = 621,
        MetaOperacionEliminacion = 622,
        MetaConsultaDetalle = 623,

        /// <summary>
        /// Values 649, 651, 652, 656, 659 and 664 are isolated, with gaps between them, so members
        /// near each other here are not one apart.
        /// </summary>
        ContratacionSeguroRenraraDigital = 649,

        TraspasoATarjeta = 651,
        TraspasoDesdeTarjeta = 652,

        CancelacionDePrestamo = 656,
        AmortizacionParcialDePrestamo = 659,

        ContratacionCuentaConTuCasa = 664,

        /// <summary>
        /// Values 740 and 787 to 789 come before the labelled events from 837. ON38 = 818, declared
        /// much earlier, is the only value that falls between 789 and 837.
        /// </summary>
        Domiciliaciones = 740,
        SimuladorAhorroRenta = 787,
        SimuladorContratacionPlanPensiones = 788,
        SimuladorContratacionHipotecas = 789,

        /// <summary>
        /// BM06 has no Description attribute, unlike BM03 above it.
        /// </summary>
        [Description("Buzón Multifirma - Más información")]
        BM03 = 837,
        /// <summary>
        /// VerMasDetalleFirmaPendiente is an alias for 837. The Description attribute is attached
        /// to the BM03 field only, so reading attributes from the field named
        /// VerMasDetalleFirmaPendiente finds none, while both names compare equal.
        /// </summary>
        VerMasDetalleFirmaPendiente = BM03,
        BM06 = 840,

        /// <summary>
        /// Values 838, 839 and 841 have no member, and 843 to 852 are unassigned before TASM = 853.
        /// </summary>
        [Description("Tarjeta - Consulta cvv")]
        CVVC = 842,

        [Description("Solicitud tarjeta con modelo")]
        TASM = 853,

        [Description("Duplicado tarjeta financiera")]
        TASD = 854,

        /// <summary>
        /// DescargaSimulacionHipoteca = 855 has no Description. It sits between the labelled events
        /// at 853 and 854 and the labelled run that starts at 856.
        /// </summary>
        DescargaSimulacionHipoteca = 855,

        /// <summary>
        /// The Bizum access and management events continue from 856 to 870 with no gaps.
        /// </summary>
        [Description("Bizum - Acceso")]
        WIAC = 856,
        /// <summary>
        /// CargarHomeBizum is an alias for 856. The Description belongs to the field WIAC only, and
        /// the two names are one value.
        /// </summary>
        CargarHomeBizum = WIAC,
        [Description("Bizum - Modificación")]
        WIMO = 857,
        [Description("Bizum - Alta servicio")]
        WIAL = 858,
        [Description("Bizum - Baja servicio")]
        WIBA = 859,
        [Description("Bizum - Envio donativo")]
        WIED = 860,
        [Description("Bizum - Pago con QR")]
        WIPA = 861,
        [Description("Bizum - Pagos online en comercios (RTP)")]
        WIPC = 862,
        [Description("Bizum - Registro en webs (ID) - Bizum ID")]
        WIRE = 863,
        [Description("Bizum - Solicitud de dinero")]
        WISO = 864,
        [Description("Bizum - Suscripciones periodicas")]
        WISU = 865,
        [Description("Bizum - Consulta movimientos")]
        WIUL = 866,
        [Description("Bizum - Gestionar clave bizum")]
        WICL = 867,
        [Description("Bizum - Funcionalidades")]
        WIDA = 868,
        [Description("Bizum - Notificaciones")]
        WINO = 869,
        [Description("Bizum - Perfil")]
        WIPE = 870,
        /// <summary>
        /// BizumGestionarPerfilViewModel is an alias for 870, the last value of this labelled run.
        /// Values 871 to 874 have no member before GIVP = 875.
        /// </summary>
        BizumGestionarPerfilViewModel = WIPE,

        [Description("Encuesta Give Me Five - Preguntar mas tarde")]
        GIVP = 875,
        [Description("Encuesta Give Me Five - Me gusta mucho")]
        GIVM = 876,
        [Description("Encuesta Give Me Five - No me gusta nada")]
        GIVN = 877,

        /// <summary>
        /// ALBI = 878 and VERD = 879 follow the codes at 875 to 877 without a gap. VERD is the last
        /// member with an explicit value.
        /// </summary>
        [Description("Activación acceso con biometria")]
        ALBI = 878,

        [Description("Verificacion de destinatario de transferencia")]
        VERD = 879,
        /// <summary>
        /// CrearPinTarjeta has no initialiser, so it takes 880, one more than VERD. Each member
        /// below counts up by one in declaration order, so inserting, removing or reordering any of
        /// them changes the stored code of every member after it.
        /// </summary>
        CrearPinTarjeta,
        BizumNotificacionMovimientoV2,
        LOGOUT_OK,
        PRIMERO_INICIO_BELTELIN,
        AUD8_028__615A21_Onboarding_cancelado_usuario_valida_sus_datos,
        CampanaPrescripcionOnboarding,
        CancelarONB,
        ContinuarHacerCuentaOnboarding,
        DESGLOSAR_MOVIMIENTO_CATEGORIZAR,
        DESGLOSAR_MOVIMIENTO_CORREGIR_CATEGORIZAR,
        DESGLOSAR_MOVIMIENTO_RECATEGORIZAR,
        FIRMA_DOCUMENTACION_DECLARACION_DATOS,
        FinAltaBancaMovil,
        /// <summary>
        /// By that rule, LOGUOUT_CLIENTE is the fourteenth implicit member, so its value is 880 +
        /// 13 = 893.
        /// </summary>
        LOGUOUT_CLIENTE,
        ModificarEtiquetas,
        OBAltaCanceladaPorClienteBoton,
        OBAltaMedianteReconocimientoFacialNoOkCliente,
        ON01_TusDatosMensajeRequisitos_Continuar,
        ON01_TusDatosMensajeRequisitos_NoConocesIBAN,
        ON03_VerifiacionAnadirDNI_AnadirDoc,
        ON03_VerifiacionAnadirDNI_Cancelar,
        ON03_VerifiacionAnadirDNI_CancelarReconocimientoSi,
        ON03_VerifiacionAnadirDNI_FinReconocimientoDocumental,
        ONBOARDING_ABANDONO_PANTALLA,
        ONBOARDING_INICIO_ALTA,
        ONBOARDING_INTRODUCIR_CLAVES_FIRMA,
        Onb_ComprobarDatosDescartaOnboarding,
        OnboardingAbandonoPorUsuario,
        OnboardingClickBotonFirmaRepresentaSurperAppEUI,
        OnboardingClickBotonFirmaSMS,
        OnboardingClienteDatosPersonales,
        OnboardingRealizarAccionOtro,
        OnboardingSeleccionarOficinaCercana,
        OnboardingSobreMiDatosProfesionalContinuar,
        OnboardingSobreMiDatosProfesionalVolver,
        Onboarding_Cancelado,
        Onboarding_ClaveSmsTusDatos,
        Onboarding_NavegacionCancelar_Onboarding,
        Onboarding_NavegacionEscoge_Claves_Exitosa,
        Operativa_Icaja_IdentidadVerificada_Datos_Formulario_Cancelar,
        Operativa_Icaja_IdentidadVerificada_Datos_Formulario_Siguiente_Host,
        PfmMisNotasEditarComentario,
        TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_CLAVES_COMENZAR,
        TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_CLAVES_GUARDAR_PARA_MAS_TARDE,
        TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_SU_CAMBIO_DE_CLAVE_SALIR,
        USUARIO_HA_ADJUNTADO_UNA_IMAGEN,
        USUARIO_HA_CANCELADO_EL_ONBOARDING,
        AltaIbercaDirectoFinClave2Sms,
        AltaIbercaDirectoFinClave3Sms,
        /// <summary>
        /// The implicit run continues here: OnboardingFirmaDocumentosPrecontractualesPost is 880 +
        /// 49 = 929.
        /// </summary>
        OnboardingFirmaDocumentosPrecontractualesPost,
        OnboardingFirmaDocumentosPrecontractualesLogin,
        PA0_OB_VOLVER_DESDE_FINAL_SIN_LOGIN,
        IBD_OB_VOLVER_DESDE_FINAL,
        OB05INICIOCLIENTE,
        OB04INICIONOCLIENTE,
        OB09INTRODUCIRCLAVESCLIENTE,
        OB14INTRODUCIRCLAVESCLIENTE,
        ALTA_CLIENTE_IB_DIRECTO_NUEVA_CLAVE_FIRMA_EN_CURSO,
        APERTURA_ISINCLIENTE_NUEVA_CLAVE_FIRMA_EN_CURSO,
        ALTA_CLIENTE_IB_DIRECTO_DATOS_NO_VALIDOS,
        APERTURA_ISINCLIENTE_ERROR_DATOS_ACCESO,
        ALTA_CLIENTE_IB_DIRECTO_DATOS_VALIDADOS_EN_CURSO,
        APERTURA_ISINCLIENTE_DATOS_VALIDADOS_EN_CURSO,
        PublicoOfertaCaptConfirmarContinuar,
        AltaIbdPantallaMenuLateralConfirmarContinuar,
        AltaIbdbPantallaBienvenidaMenuLateralConfirmarContinuar,
        TarjetasAltaModeloPasoFirmaSeleccionado,
        AccesoHomePFMFinal,
        AccesoHomePFMPeriodoCambiado,
        BM_CLK_BTN_FIN_CONTINUAR_SELECCIONAR_PRODUCTOS,
        MFVerDetalleCategoria,
        MiGestorCitas_CitaEliminada,
        PFM_MISFINANZAS_GASTOSCOMERCIOS,
        PFM_MISFINANZAS_GASTOSDIA,
        AccesoRecordado,
        PFM_API_CALL_RESUMEN,
        CallAtencionClienteBeltelin,
        ViewBeltelinAyuda,
        CallBeltelinContactoConfianza,
        SetBeltelinContactoConfianza,
        VerDetalleSaldoBeltelin,
        VerDetalleCuentaBeltelin,
        IFACILConsultaCuentasCorrientes,
        IFACILConsultaTarjetasCredito,
        IFACILVerCorrespondencia,
        IFACILHRNuestrasActividades,
        IFACILHRInicio,
        IFACILIniciarHomeCompleto,
        IFACILCerrarMenu,
        InformacionDetalle,
        InformacionMovimientos,
        ERROR_ACCESO_BIZUM,
        /// <summary>
        /// ErrorLogin resolves to 972. The implicit run covers 880 to 974, and no explicit value
        /// above reaches that range, so implicit and explicit codes do not collide.
        /// </summary>
        ErrorLogin,
        DocumentoDescargado,
        /// <summary>
        /// ModificarMisFinanzas is the last member, at 974. A member appended after it takes 975
        /// and leaves every existing value unchanged.
        /// </summary>
        ModificarMisFinanzas
    }
}
