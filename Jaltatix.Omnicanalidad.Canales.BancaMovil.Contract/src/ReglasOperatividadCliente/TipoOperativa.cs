/*
 * Assigns each operation a fixed integer code and lets several names share one code, so the
 * underscored section names, the run-together names and the older short names all resolve to the
 * same value. Because aliases are the same constant, Enum.Parse accepts any of them, but turning a
 * value back into text can return any one of its names, so compare values rather than strings. A
 * switch cannot list two aliases of one value as separate cases. A member with no explicit number
 * takes the value of the member written just above it plus one, whether that member is an alias or
 * not.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente
{
    /// <summary>
    /// Values are grouped by thousand per area: the thousands digit names the section (2xxx
    /// accounts, 3xxx cards, and so on) and the rest is the operation.
    /// </summary>
    public enum TipoOperativa
    {
        /// <summary>
        /// -1 stands for an unknown operation; NoDefinida takes 0 implicitly.
        /// </summary>
        Desconocida=-1,
        /// <summary>
        /// default(TipoOperativa) is NoDefinida, not Desconocida, so a field that was never set
        /// reads as 0 and only an explicit -1 means unknown.
        /// </summary>
        NoDefinida,
        
        /// <summary>
        /// Explicit numbers restart at 1001, so inserting a member without a value takes the
        /// previous value plus one and can collide with the next block.
        /// </summary>
        General_ContratarProductos=1001,
        /// <summary>
        /// An alias is another name for the same constant: GeneralContratarProductos and
        /// General_ContratarProductos are both 1001 and compare equal.
        /// </summary>
        GeneralContratarProductos = General_ContratarProductos,
        
        /// <summary>
        /// 1002 has two aliases; SimularTusNumeros does not follow the section prefix pattern but
        /// still resolves to the same code as General_HazTusNumeros.
        /// </summary>
        General_HazTusNumeros=1002,
        SimularTusNumeros = General_HazTusNumeros,
        GeneralHazTusNumeros = General_HazTusNumeros,
        General_MisFinanzas=1003,
        GeneralMisFinanzas = General_MisFinanzas,
        /// <summary>
        /// Codes 1003 and 1004 each carry a single run-together alias.
        /// </summary>
        General_TalvotixPay=1004,
        GeneralTalvotixPay = General_TalvotixPay,
        /// <summary>
        /// 1005 has no alias, so only this underscored name parses to it; a new general code would
        /// be 1006.
        /// </summary>
        General_HazteClienteIbd=1005,

        /// <summary>
        /// Block 2000 is accounts; add new account operations after the last one, which is 2017.
        /// </summary>
        Cuentas_Transferencias=2001,
        /// <summary>
        /// TransferenciasCuentasTerceros is 2001; it is unrelated to TransferenciasCuentasPropias
        /// near the end of the enum, which counts on implicitly to 20003.
        /// </summary>
        TransferenciasCuentasTerceros = Cuentas_Transferencias,
        CuentasTransferencias = Cuentas_Transferencias,
        Cuentas_RepetirTransferencia=2002,
        CuentasRepetirTransferencia = Cuentas_RepetirTransferencia,
        Cuentas_TransferenciasPeriodicas=2003,
        TransferenciasPeriodicas = Cuentas_TransferenciasPeriodicas,
        CuentasTransferenciasPeriodicas = Cuentas_TransferenciasPeriodicas,
        Cuentas_TransferenciasEmitidas=2004,
        /// <summary>
        /// ConsultarTransferencias resolves to the issued-transfers code 2004, not to a separate
        /// query code.
        /// </summary>
        ConsultarTransferencias = Cuentas_TransferenciasEmitidas,
        CuentasTransferenciasEmitidas = Cuentas_TransferenciasEmitidas,
        Cuentas_AnularTransferencia=2005,
        /// <summary>
        /// Cancelling a transfer is 2005, apart from the cancel codes in later blocks such as
        /// SGV_AnularOrden (4003), Fondos_AnularOrden (7007) and PlanesPensiones_AnularOrden
        /// (9004).
        /// </summary>
        AnularTransferencia = Cuentas_AnularTransferencia,
        CuentasAnularTransferencia = Cuentas_AnularTransferencia,
        Cuentas_Traspasos=2006,
        /// <summary>
        /// 2006 has three names; TraspasosCuentasPropias, Traspasos and CuentasTraspasos all
        /// compare equal to Cuentas_Traspasos.
        /// </summary>
        TraspasosCuentasPropias = Cuentas_Traspasos,
        Traspasos = Cuentas_Traspasos,
        CuentasTraspasos = Cuentas_Traspasos,
        Cuentas_InformacionCuenta=2007,
        CuentasInformacionDeCuenta = Cuentas_InformacionCuenta,
        InformacionCuentas = Cuentas_InformacionCuenta,
        /// <summary>
        /// Cuentas_AgendaCuentas (2008) and Tarjetas_AgendaTarjetasPrepago (3017) are separate
        /// codes, so checking one never matches the other.
        /// </summary>
        Cuentas_AgendaCuentas=2008,
        CuentasAgendaDeCuentas = Cuentas_AgendaCuentas,
        CuentasVerAgenda = Cuentas_AgendaCuentas,
        Cuentas_DevolucionRecibos=2009,
        CuentasDevolucionDeRecibos = Cuentas_DevolucionRecibos,
        DevolucionRecibos = Cuentas_DevolucionRecibos,
        Cuentas_Domiciliaciones=2010,
        DomiciliacionesCuenta = Cuentas_Domiciliaciones,
        CuentasDomiciliaciones = Cuentas_Domiciliaciones,
        Cuentas_RetencionesCuenta=2011,
        CuentasRetencionesEnCuenta = Cuentas_RetencionesCuenta,
        RetencionesCuenta = Cuentas_RetencionesCuenta,
        /// <summary>
        /// Cuentas_AplazarMovimientos is 2012 while Tarjetas_AplazarCompra is 3005; they live in
        /// different blocks.
        /// </summary>
        Cuentas_AplazarMovimientos=2012,
        AplazarMovimientos = Cuentas_AplazarMovimientos,
        CuentasAplazarMovimientos = Cuentas_AplazarMovimientos,
        Cuentas_HacerBizum=2013,
        /// <summary>
        /// BizumHome is 2013, a different code from Bizum_UsoGeneral (20001) at the end, so
        /// checking one value does not match the other.
        /// </summary>
        BizumHome = Cuentas_HacerBizum,
        CuentasHacerBizum = Cuentas_HacerBizum,
        /// <summary>
        /// 2014 and 2015 are adjacent; CuentasConsultarCertificado and CuentasConsultarCertificados
        /// differ only by the final s and are both aliases of 2015.
        /// </summary>
        Cuentas_NuevoCertificadoCuenta=2014,
        CuentasGenerarCertificado = Cuentas_NuevoCertificadoCuenta,
        CuentasNuevoCertificadoCuenta = Cuentas_NuevoCertificadoCuenta,
        Cuentas_ConsultarCertificados=2015,
        CuentasConsultarCertificado = Cuentas_ConsultarCertificados,
        CuentasConsultarCertificados = Cuentas_ConsultarCertificados,
        Cuentas_DescargarDocumentoMovimientos = 2016,
        CuentasDescargarDocumentoMovimientos = Cuentas_DescargarDocumentoMovimientos,
        /// <summary>
        /// 2017 has no alias, so only this exact spelling parses to it.
        /// </summary>
        Cuentas_TranferenciasPeriodicasDesdeTransferencias=2017,

        /// <summary>
        /// Block 3000 is cards.
        /// </summary>
        Tarjetas_ActivarTarjeta=3001,
        /// <summary>
        /// Card codes pair a short name such as ActivarTarjeta with a Tarjetas-prefixed name, both
        /// equal to the underscored member.
        /// </summary>
        ActivarTarjeta = Tarjetas_ActivarTarjeta,
        TarjetasActivarTarjeta = Tarjetas_ActivarTarjeta,
        Tarjetas_TraspasoATarjeta=3002,
        TraspasoTarjetasDesdeCuenta = Tarjetas_TraspasoATarjeta,
        TarjetasTraspasoATarjeta = Tarjetas_TraspasoATarjeta,
        Tarjetas_TraspasoDesdeTarjeta=3003,
        TraspasoTarjetasDesdeTarjeta = Tarjetas_TraspasoDesdeTarjeta,
        TarjetasTraspasoDesdeTarjeta = Tarjetas_TraspasoDesdeTarjeta,
        Tarjetas_ConsultarPIN=3004,
        ConsultarPin = Tarjetas_ConsultarPIN,
        TarjetasConsultarPin = Tarjetas_ConsultarPIN,
        Tarjetas_AplazarCompra=3005,
        AplazarCompraTarjeta = Tarjetas_AplazarCompra,
        TarjetasAplazarCompra = Tarjetas_AplazarCompra,
        Tarjetas_TarjetasBloqueadas=3006,
        /// <summary>
        /// ActivarTarjetaBloqueadaAutomaticamente is an alias of 3006, the blocked-cards code, not
        /// of Tarjetas_ActivarTarjeta (3001).
        /// </summary>
        ActivarTarjetaBloqueadaAutomaticamente = Tarjetas_TarjetasBloqueadas,
        TarjetasTarjetasBloqueadas = Tarjetas_TarjetasBloqueadas,
        Tarjetas_ModificarLimitesTarjeta=3007,
        ModificarLimites = Tarjetas_ModificarLimitesTarjeta,
        TarjetasModificarLimitesTarjeta = Tarjetas_ModificarLimitesTarjeta,
        Tarjetas_ApagarEncenderTarjeta=3008,
        EncendidoApagado = Tarjetas_ApagarEncenderTarjeta,
        TarjetasApagarEncenderTarjeta = Tarjetas_ApagarEncenderTarjeta,
        /// <summary>
        /// The three wallet enrolments take consecutive codes 3009, 3010 and 3011.
        /// </summary>
        Tarjetas_ConfigurarEnSamsungWallet=3009,
        AltaTarjetaSamsungWallet = Tarjetas_ConfigurarEnSamsungWallet,
        TarjetasConfigurarEnSamsungWallet = Tarjetas_ConfigurarEnSamsungWallet,
        Tarjetas_ConfigurarEnGoogleWallet=3010,
        AltaTarjetaGoogleWallet = Tarjetas_ConfigurarEnGoogleWallet,
        TarjetasConfigurarEnGoogleWallet = Tarjetas_ConfigurarEnGoogleWallet,
        Tarjetas_ConfigurarEnAppleWallet=3011,
        AltaTarjetaAppleWallet = Tarjetas_ConfigurarEnAppleWallet,
        TarjetasConfigurarEnAppleWallet = Tarjetas_ConfigurarEnAppleWallet,
        Tarjetas_ModalidadPago=3012,
        ModalidadTarjeta = Tarjetas_ModalidadPago,
        TarjetasModalidadPago = Tarjetas_ModalidadPago,
        Tarjetas_ContratarTarjeta=3013,
        SimuladorContratarTarjeta = Tarjetas_ContratarTarjeta,
        TarjetasContratarTarjeta = Tarjetas_ContratarTarjeta,
        /// <summary>
        /// AnularTarjeta (3014) and ReemplazarTarjeta (3018) are distinct codes.
        /// </summary>
        Tarjetas_AnularTarjeta=3014,
        AnularTarjeta = Tarjetas_AnularTarjeta,
        TarjetasAnularTarjeta = Tarjetas_AnularTarjeta,
        Tarjetas_InformacionTarjeta=3015,
        TarjetasInformacionDeTarjeta = Tarjetas_InformacionTarjeta,
        ConsultarTarjeta = Tarjetas_InformacionTarjeta,
        Tarjetas_ConsultarCVV=3016,
        /// <summary>
        /// ConsultarDatos resolves to 3016, the same value as Tarjetas_ConsultarCVV, while
        /// Tarjetas_ConsultarPIN is 3004.
        /// </summary>
        ConsultarDatos = Tarjetas_ConsultarCVV,
        TarjetasConsultarCVV = Tarjetas_ConsultarCVV,
        Tarjetas_AgendaTarjetasPrepago=3017,
        TarjetasAgendaDeTarjetasPrepago = Tarjetas_AgendaTarjetasPrepago,
        AgendaTarjetasIndicarTarjeta = Tarjetas_AgendaTarjetasPrepago,
        Tarjetas_ReemplazarTarjeta=3018,
        ReemplazarTarjeta = Tarjetas_ReemplazarTarjeta,
        TarjetasReemplazarTarjeta = Tarjetas_ReemplazarTarjeta,
        /// <summary>
        /// 3019 is the highest card code, so a new card operation would take 3020.
        /// </summary>
        Tarjetas_DescargarDocumentoMovimientos=3019,
        TarjetasDescargarDocumentoMovimientos = Tarjetas_DescargarDocumentoMovimientos,

        /// <summary>
        /// Block 4000 is securities.
        /// </summary>
        SGV_AltaCuentaDeValores=4001,
        /// <summary>
        /// Each securities code has two aliases; the BibBroker-prefixed names are used as they
        /// stand and each equals its SGV_ member.
        /// </summary>
        SGVAltaCuentaValores = SGV_AltaCuentaDeValores,
        BibBrokerSGVContratarCuentaValores = SGV_AltaCuentaDeValores,
        SGV_BiBBrokerTalvotixBanco=4002,
        BibBrokerSGVValorPorIsin = SGV_BiBBrokerTalvotixBanco,
        SGVBIBBrokerTALVOTIXBanco = SGV_BiBBrokerTalvotixBanco,
        SGV_AnularOrden=4003,
        BibBrokerSGVAnularOrden = SGV_AnularOrden,
        SGVAnularOrden = SGV_AnularOrden,
        SGV_ComprarValor=4004,
        BibBrokerSGVOperacionCompra = SGV_ComprarValor,
        SGVComprarValor = SGV_ComprarValor,
        /// <summary>
        /// 4005 is the last securities code; the next would be 4006.
        /// </summary>
        SGV_VenderValor=4005,
        BibBrokerSGVOperacionVenta = SGV_VenderValor,
        SGVVenderValor = SGV_VenderValor,

        /// <summary>
        /// Block 5000 is loans.
        /// </summary>
        Prestamos_ContratarPrestamo=5001,
        /// <summary>
        /// This alias contains an accented é, so Enum.Parse with the unaccented spelling does not
        /// match it; ContratarPrestamo is the unaccented alias of the same 5001.
        /// </summary>
        PrestamosContratarPréstamo = Prestamos_ContratarPrestamo,
        ContratarPrestamo = Prestamos_ContratarPrestamo,
        Prestamos_AmortizacionParcial=5002,
        AmortizarPrestamoParcial = Prestamos_AmortizacionParcial,
        PrestamosAmortizacionParcial = Prestamos_AmortizacionParcial,
        /// <summary>
        /// 5003 closes the loan block; ContratarProductos_ContratarPrestamo is a separate code,
        /// 13003.
        /// </summary>
        Prestamos_CancelarPrestamo=5003,
        CancelarPrestamo = Prestamos_CancelarPrestamo,
        PrestamosCancelarPrestamo = Prestamos_CancelarPrestamo,

        /// <summary>
        /// Block 6000 is user keys.
        /// </summary>
        CuentaUsuario_CambiarClaveDeAcceso=6001,
        /// <summary>
        /// Each key code has one alias except 6003, which has two, including ClaveFirmaOlvidada.
        /// </summary>
        CuentaUsuarioCambiarClaveAcceso = CuentaUsuario_CambiarClaveDeAcceso,
        CuentaUsuario_CambiarClaveDeFirma=6002,
        CuentaUsuarioCambiarClaveFirma = CuentaUsuario_CambiarClaveDeFirma,
        CuentaUsuario_OlvideMiClaveDeFirma=6003,
        CuentaUsuarioOlvideMiClaveFirma = CuentaUsuario_OlvideMiClaveDeFirma,
        ClaveFirmaOlvidada = CuentaUsuario_OlvideMiClaveDeFirma,

        /// <summary>
        /// Block 7000 is funds.
        /// </summary>
        Fondos_AltaCuentaDeFondos=7001,
        /// <summary>
        /// 7001 and 7007 have one alias each; every other fund code in this block has two.
        /// </summary>
        FondosAltaCuentaFondos = Fondos_AltaCuentaDeFondos,
        Fondos_ComprarFondo=7002,
        FondosComprar = Fondos_ComprarFondo,
        FondosComprarFondo = Fondos_ComprarFondo,
        Fondos_TraspasarFondo=7003,
        FondosTraspasar = Fondos_TraspasarFondo,
        FondosTraspasarFondo = Fondos_TraspasarFondo,
        Fondos_TraspasoExternoDeFondos=7004,
        FondosTraspasoExterno = Fondos_TraspasoExternoDeFondos,
        FondosTraspasoExternoDeFondos = Fondos_TraspasoExternoDeFondos,
        Fondos_VenderFondo=7005,
        FondosVender = Fondos_VenderFondo,
        FondosVenderFondo = Fondos_VenderFondo,
        Fondos_InformacionFondos=7006,
        /// <summary>
        /// K4Sicav is an alias of 7006 and compares equal to Fondos_InformacionFondos.
        /// </summary>
        K4Sicav = Fondos_InformacionFondos,
        FondosInformacionFondos = Fondos_InformacionFondos,
        Fondos_AnularOrden=7007,
        FondosAnularOrden = Fondos_AnularOrden,
        /// <summary>
        /// The underscored names spell Defondos with a lower-case f while the aliases use DeFondos;
        /// Enum.Parse is case-sensitive unless asked to ignore case, so the text must match
        /// exactly.
        /// </summary>
        Fondos_BuscadorDefondos=7008,
        BuscadorFondos = Fondos_BuscadorDefondos,
        FondosBuscadorDeFondos = Fondos_BuscadorDefondos,
        Fondos_ComparadorDefondos=7009,
        ComparadorFondos = Fondos_ComparadorDefondos,
        FondosComparadorDeFondos = Fondos_ComparadorDefondos,

        /// <summary>
        /// Block 8000 is insurance.
        /// </summary>
        Seguros_SimularContratarSeguro=8001,
        /// <summary>
        /// Every insurance code from 8001 to 8005 has exactly two aliases.
        /// </summary>
        OperacionSimularContratarSeguro = Seguros_SimularContratarSeguro,
        SegurosSimularContratarSeguro = Seguros_SimularContratarSeguro,
        Seguros_CuadroMedico=8002,
        CuadroMedico = Seguros_CuadroMedico,
        SegurosCuadroMedico = Seguros_CuadroMedico,
        Seguros_UrgenciasMedicas=8003,
        UrgenciasMedicas = Seguros_UrgenciasMedicas,
        SegurosUrgenciasMedicas = Seguros_UrgenciasMedicas,
        Seguros_AsistenciaDental=8004,
        /// <summary>
        /// CuadroDental is 8004, the same as Seguros_AsistenciaDental, while
        /// ContratarProductos_SeguroDental is 13017.
        /// </summary>
        CuadroDental = Seguros_AsistenciaDental,
        SegurosAsistenciaDental = Seguros_AsistenciaDental,
        Seguros_Talleres=8005,
        CuadroTalleres = Seguros_Talleres,
        SegurosTalleres = Seguros_Talleres,

        /// <summary>
        /// Block 9000 is pension plans, including the employment contribution at 9010.
        /// </summary>
        PlanesPensiones_InformacionPlanes=9001,
        /// <summary>
        /// Each pension code has a PlanesPensiones-prefixed alias; 9008 and 9009 use
        /// BuscadorPlanesPensiones and ComparadorPlanesPensiones as their other name instead of a
        /// Pensiones prefix.
        /// </summary>
        PensionesInformacionPlan = PlanesPensiones_InformacionPlanes,
        PlanesPensionesInformacionPlanes = PlanesPensiones_InformacionPlanes,
        PlanesPensiones_AportacionExtraordinaria=9002,
        PensionesAportacionExtraordinaria = PlanesPensiones_AportacionExtraordinaria,
        PlanesPensionesAportacionExtraordinaria = PlanesPensiones_AportacionExtraordinaria,
        PlanesPensiones_AltaAportacionExtraordinaria=9003,
        PensionesAportacionExtraordinariaAltaCuenta = PlanesPensiones_AltaAportacionExtraordinaria,
        PlanesPensionesAltaAportacionExtraordinaria = PlanesPensiones_AltaAportacionExtraordinaria,
        PlanesPensiones_AnularOrden=9004,
        PensionesAnularOrden = PlanesPensiones_AnularOrden,
        PlanesPensionesAnularOrden = PlanesPensiones_AnularOrden,
        PlanesPensiones_TraspasoDePlanes=9005,
        /// <summary>
        /// PensionesTraspasoInterno names 9005; the external transfer is 9006 and the hiring-side
        /// external transfer is 13029.
        /// </summary>
        PensionesTraspasoInterno = PlanesPensiones_TraspasoDePlanes,
        PlanesPensionesTraspasoDePlanes = PlanesPensiones_TraspasoDePlanes,
        PlanesPensiones_TraspasoExternoDePlanes=9006,
        PensionesTraspasoExterno = PlanesPensiones_TraspasoExternoDePlanes,
        PlanesPensionesTraspasoExternoDePlanes = PlanesPensiones_TraspasoExternoDePlanes,
        PlanesPensiones_AportacionPeriodica =9007,
        PensionesAportacionPeriodica = PlanesPensiones_AportacionPeriodica,
        PlanesPensionesAportacionPeriodica = PlanesPensiones_AportacionPeriodica,
        PlanesPensiones_BuscadorDePlanes=9008,
        BuscadorPlanesPensiones = PlanesPensiones_BuscadorDePlanes,
        PlanesPensionesBuscadorDePlanes = PlanesPensiones_BuscadorDePlanes,
        PlanesPensiones_ComparadorDePlanes=9009,
        ComparadorPlanesPensiones = PlanesPensiones_ComparadorDePlanes,
        PlanesPensionesComparadorDePlanes = PlanesPensiones_ComparadorDePlanes,
        /// <summary>
        /// 9010 is the last pension code, so a new one would be 9011.
        /// </summary>
        PlanesPensiones_AportacionExtraordinariaEmpleo=9010,
        PensionesAportacionExtraordinariaPlanEmpleo = PlanesPensiones_AportacionExtraordinariaEmpleo,
        PlanesPensionesAportacionExtraordinariaEmpleo = PlanesPensiones_AportacionExtraordinariaEmpleo,

        /// <summary>
        /// Each block from here on is a multiple of 1000: taxes, top-ups, manager, and so on.
        /// </summary>
        Impuestos_PagosTasasTributosRecibos=10001,
        /// <summary>
        /// 10001 has only the alias PagarTasaTributoRecibo; 10002 has two.
        /// </summary>
        PagarTasaTributoRecibo = Impuestos_PagosTasasTributosRecibos,
        Impuestos_ConsultaDeOperaciones=10002,
        /// <summary>
        /// ConsultaAnulacionTasaTributoRecibo resolves to 10002, the same code as
        /// Impuestos_ConsultaDeOperaciones.
        /// </summary>
        ConsultaAnulacionTasaTributoRecibo = Impuestos_ConsultaDeOperaciones,
        ImpuestosConsultaDeOperaciones = Impuestos_ConsultaDeOperaciones,

        /// <summary>
        /// Blocks 11000 and 12000 each hold a single code with two aliases.
        /// </summary>
        RecargaDeTelefono_RecargaDeTelefono=11001,
        RecargarTelefono = RecargaDeTelefono_RecargaDeTelefono,
        RecargaDeTelefonoRecargaDeTelefono = RecargaDeTelefono_RecargaDeTelefono,

        /// <summary>
        /// MiGestorPermitido is an alias of 12001, not a separate value.
        /// </summary>
        Gestor_MiGestor=12001,
        MiGestorPermitido = Gestor_MiGestor,
        GestorMiGestor = Gestor_MiGestor,

        /// <summary>
        /// The hiring entries in 13xxx repeat operations from other blocks (for example
        /// ComprarFondo) under separate codes.
        /// </summary>
        ContratarProductos_SkiPirineos=13001,
        /// <summary>
        /// SkiPirineos is the short alias of 13001; 13002 has no alias at all.
        /// </summary>
        SkiPirineos = ContratarProductos_SkiPirineos,
        ContratarProductosSkiPirineos = ContratarProductos_SkiPirineos,
        ContratarProductos_QuedateEnCasa=13002,
        /// <summary>
        /// 13003 is distinct from Prestamos_ContratarPrestamo (5001), so the two loan-hiring
        /// entries are separate codes.
        /// </summary>
        ContratarProductos_ContratarPrestamo=13003,
        ContratarProductosContratarPrestamo = ContratarProductos_ContratarPrestamo,
        ContratarProductos_SimularPrestamo=13004,
        ContratarProductosSimularPrestamo = ContratarProductos_SimularPrestamo,
        ContratarProductos_ContratarCuentaConTuCasa=13005,
        ContratarProductosContratarCuentaConTuCasa = ContratarProductos_ContratarCuentaConTuCasa,
        /// <summary>
        /// 13006 has no alias.
        /// </summary>
        ContratarProductos_CuentaMetas=13006,
        ContratarProductos_ProductosTecnologicos=13007,
        ContratarProductosProductosTecnologicos = ContratarProductos_ProductosTecnologicos,
        ContratarProductos_Entradas=13008,
        ContratarProductosEntradas = ContratarProductos_Entradas,
        ContratarProductos_Descuentos=13009,
        ContratarProductosDescuentos = ContratarProductos_Descuentos,
        ContratarProductos_TarjetasDebitoCredito=13010,
        ContratarProductosTarjetasCDebitoCredito = ContratarProductos_TarjetasDebitoCredito,
        ContratarProductos_ComprarFondo=13011,
        ContratarProductosComprarFondo = ContratarProductos_ComprarFondo,
        ContratarProductos_ComprarValor=13012,
        ContratarProductosComprarValor = ContratarProductos_ComprarValor,
        ContratarProductos_SeguroCoche=13013,
        ContratarProductosSeguroDeCoche = ContratarProductos_SeguroCoche,
        /// <summary>
        /// SeguroAuto, SeguroSalud, SeguroHogar, SeguroDecesos and SeguroDental also exist in
        /// TipoEncuestaOpinator with values 3 to 7; here they are 13013 to 13017, so a numeric cast
        /// between the two enums would not keep the meaning.
        /// </summary>
        SeguroAuto = ContratarProductos_SeguroCoche,
        ContratarProductos_SeguroSalud=13014,
        ContratarProductosSeguroDeSalud = ContratarProductos_SeguroSalud,
        SeguroSalud = ContratarProductos_SeguroSalud,
        ContratarProductos_SeguroHogar=13015,
        ContratarProductosSeguroDeHogar = ContratarProductos_SeguroHogar,
        SeguroHogar = ContratarProductos_SeguroHogar,
        ContratarProductos_SeguroDecesos=13016,
        ContratarProductosSeguroDeDecesos = ContratarProductos_SeguroDecesos,
        SeguroDecesos = ContratarProductos_SeguroDecesos,
        ContratarProductos_SeguroDental=13017,
        SeguroDental = ContratarProductos_SeguroDental,
        ContratarProductosSeguroDental = ContratarProductos_SeguroDental,
        /// <summary>
        /// 13018 to 13021 are separate from the fund finder and comparer (7008, 7009) and the plan
        /// finder and comparer (9008, 9009).
        /// </summary>
        ContratarProductos_BuscarFondo=13018,
        ContratarProductosBuscarFondo = ContratarProductos_BuscarFondo,
        ContratarProductos_CompararFondo=13019,
        ContratarProductosCompararFondo = ContratarProductos_CompararFondo,
        ContratarProductos_BuscarPlanes=13020,
        ContratarProductosBuscarPlanes = ContratarProductos_BuscarPlanes,
        ContratarProductos_CompararPlanes=13021,
        ContratarProductosCompararPlanes = ContratarProductos_CompararPlanes,
        ContratarProductos_AltaCuentaFondos=13022,
        ContratarProductosAltaCuentaFondos = ContratarProductos_AltaCuentaFondos,
        ContratarProductos_AltaCuentaValores=13023,
        ContratarProductosAltaCuentaValores = ContratarProductos_AltaCuentaValores,
        ContratarProductos_SeguroRenraraPersonal=13024,
        /// <summary>
        /// SeguroVida resolves to 13024, the same code as ContratarProductos_SeguroRenraraPersonal.
        /// </summary>
        SeguroVida = ContratarProductos_SeguroRenraraPersonal,
        ContratarProductosSeguroRenraraPersonal = ContratarProductos_SeguroRenraraPersonal,
        ContratarProductos_Fondos=13025,
        ContratarProductosFondos = ContratarProductos_Fondos,
        ContratarProductos_Valores=13026,
        ContratarProductosValores = ContratarProductos_Valores,
        ContratarProductos_Planes=13027,
        ContratarProductosPlanes = ContratarProductos_Planes,
        /// <summary>
        /// 13028 and 13029 are separate from Fondos_TraspasoExternoDeFondos (7004) and
        /// PlanesPensiones_TraspasoExternoDePlanes (9006).
        /// </summary>
        ContratarProductos_TraspasoExternoFondos = 13028,
        ContratarProductosTraspasoExternoDeFondos = ContratarProductos_TraspasoExternoFondos,
        ContratarProductos_TraspasoExternoPlanes = 13029,
        ContratarProductosTraspasoExternoDePlanes = ContratarProductos_TraspasoExternoPlanes,
        ContratarProductos_SimulacionHipoteca = 13030,
        ContratarProductosSimulacionDeHipoteca = ContratarProductos_SimulacionHipoteca,
        ContratarProductos_SeguroRoturaMoviles = 13031,
        ContratarProductosSeguroDeRoturaDeMoviles = ContratarProductos_SeguroRoturaMoviles,
        ContratarProductos_CuentaJoven = 13032,
        ContratarProductosCuentaJoven = ContratarProductos_CuentaJoven,
        ContratarProductos_CuentaCorriente = 13033,
        /// <summary>
        /// 13033 has three aliases, two of them numbered 1 and 2; CuentasAltaCuentaNomina near the
        /// end is a different code, 20006.
        /// </summary>
        ContratarProductosCuentaCorriente1 = ContratarProductos_CuentaCorriente,
        ContratarProductosCuentaCorriente2 = ContratarProductos_CuentaCorriente,
        CuentasAltaCuentaCorriente = ContratarProductos_CuentaCorriente,
        /// <summary>
        /// 13034 has no alias.
        /// </summary>
        ContratarProductos_PrestamoCoche = 13034,
        /// <summary>
        /// 13035 is the highest hiring code, so the next would be 13036.
        /// </summary>
        ContratarProductos_ConsentimientosTerceros = 13035,
        ContratarProductosConsentimientosTerceros = ContratarProductos_ConsentimientosTerceros,
        


        /// <summary>
        /// Block 14000 has a single entry.
        /// </summary>
        CorreosCash_CorreosCash=14001,
        CorreosCashWelcome = CorreosCash_CorreosCash,
        CorreosCashCorreosCash = CorreosCash_CorreosCash,

        /// <summary>
        /// Block 15000 is profile settings; the next free code is 15016.
        /// </summary>
        PerfilUsuario_ProductosMIFID = 15001,
        /// <summary>
        /// The alias spells MFID while the member spells MIFID, so the run-together form only
        /// parses as PerfilUsuarioProductosMFID.
        /// </summary>
        PerfilUsuarioProductosMFID = PerfilUsuario_ProductosMIFID,
        PerfilUsuario_ProteccionDatos= 15002,
        PerfilUsuarioProteccionDeDatos = PerfilUsuario_ProteccionDatos,
        PerfilUsuario_CambiarContrato=15003,
        PerfilUsuarioCambiarContrato = PerfilUsuario_CambiarContrato,
        PerfilUsuario_GdprModificacionFinalidades=15004,
        PerfilUsuarioGdprModificacionFinalidades = PerfilUsuario_GdprModificacionFinalidades,
        /// <summary>
        /// CondicionesUsoNegocio (15005) and CondicionesUsoFamilias (15015) are separate codes.
        /// </summary>
        PerfilUsuario_CondicionesUsoNegocio=15005,
        PerfilUsuarioCondicionesUsoDeNegocio = PerfilUsuario_CondicionesUsoNegocio,
        PerfilUsuario_ConfigurarNotificaciones=15006,
        PerfilUsuarioConfigurarNotificaciones = PerfilUsuario_ConfigurarNotificaciones,
        PerfilUsuario_ReordenarProductos = 15007,
        PerfilUsuarioReordenarProductos = PerfilUsuario_ReordenarProductos,
        PerfilUsuario_ListaGestionDispositivos = 15008,
        PerfilUsuarioListaGestionDeDispositivos = PerfilUsuario_ListaGestionDispositivos,
        PerfilUsuario_ConfiguracionGeneralGestionOperabilidad = 15009,
        /// <summary>
        /// Aliases for 15009 to 15011 shorten ConfiguracionGeneral to ConfigGen, so they do not
        /// mirror the underscored names letter for letter.
        /// </summary>
        PerfilUsuarioConfigGenOperabilidad = PerfilUsuario_ConfiguracionGeneralGestionOperabilidad,
        PerfilUsuario_ConfiguracionGeneralLimitesYCanales = 15010,
        PerfilUsuarioConfigGenLimitesCanales = PerfilUsuario_ConfiguracionGeneralLimitesYCanales,
        PerfilUsuario_ConfiguracionGeneralModoDiscreto = 15011,
        PerfilUsuarioConfigGenModoDiscreto = PerfilUsuario_ConfiguracionGeneralModoDiscreto,
        PerfilUsuario_ControlDispositivoSeguro = 15012,
        PerfilUsuarioControlDispositivoSeguro = PerfilUsuario_ControlDispositivoSeguro,
        PerfilUsuario_VisibilidadLogosComercios = 15013,
        PerfilUsuarioVisibilidadLogosComercios = PerfilUsuario_VisibilidadLogosComercios,
        PerfilUsuario_MisContratos = 15014,
        PerfilUsuarioMisContratos = PerfilUsuario_MisContratos,
        PerfilUsuario_CondicionesUsoFamilias = 15015,
        PerfilUsuarioCondicionesUsoDeFamilia = PerfilUsuario_CondicionesUsoFamilias,


        /// <summary>
        /// Nos serviría para lanzar la operativa asociada de Asuntos pendientes del Buzon con el botón de cancelar y la alerta de confirmación; o al inverso borrar asuntos con el botón de editar del listado de asuntos pendientes del buzón.
        /// </summary>
        Buzon_AsuntosPendientes=16001,
        /// <summary>
        /// 16001 and 16002 each have one alias.
        /// </summary>
        BuzonAsuntosPendientes = Buzon_AsuntosPendientes,
        /// <summary>
        /// Nos serviría para cuando accedemos a la opción de 'Documentos firmados' desde el buzón y queremos redireccionar a la operativa de 'Asuntos pendientes' del buzón.
        /// </summary>
        Buzon_DocumentosFirmados=16002,
        BuzonDocumentosFirmados = Buzon_DocumentosFirmados,
        /// <summary>
        /// Block 16000 is the mailbox.
        /// </summary>
        Buzon_HistorialNotificacionesPush=16003,
        /// <summary>
        /// BuzonNotificacionesPushRecibidas is the only alias of 16003.
        /// </summary>
        BuzonNotificacionesPushRecibidas = Buzon_HistorialNotificacionesPush,

        /// <summary>
        /// Blocks 17000, 18000 and 19000 each hold one code with one alias.
        /// </summary>
        ProductosMarketing_SesionParaTi=17001,
        ProductosMarketingSesionParaTi = ProductosMarketing_SesionParaTi,

        Firmar_DejarOperacionPendiente=18001,
        FirmarDejarOperacionPendiente = Firmar_DejarOperacionPendiente,

        DatosPersonales_CambiarTelefono=19001,
        DatosPersonalesDarDeAltaOModificarTelefono = DatosPersonales_CambiarTelefono,

        /// <summary>
        /// This is the highest value; a new section would start at 21001.
        /// </summary>
        Bizum_UsoGeneral=20001,
        /// <summary>
        /// BizumOperacionGenerica equals 20001; the members after it have no number, so they count
        /// on from this value.
        /// </summary>
        BizumOperacionGenerica = Bizum_UsoGeneral,
        /// <summary>
        /// Iban is 20002, TransferenciasCuentasPropias 20003, ContratarProductosCuentaC 20004,
        /// ContratarEuro6000 20005, CuentasAltaCuentaNomina 20006, PID_TODAS 20007 and
        /// PantallaPerfil_ConsentimientosTGSS 20008, all inside the 20000 block; inserting a member
        /// above them shifts each of these numbers.
        /// </summary>
        Iban,
        TransferenciasCuentasPropias,
        ContratarProductosCuentaC,
        ContratarEuro6000,
        CuentasAltaCuentaNomina,
        PID_TODAS,
        /// <summary>
        /// A member appended after this one would take 20009.
        /// </summary>
        PantallaPerfil_ConsentimientosTGSS
    }
}
