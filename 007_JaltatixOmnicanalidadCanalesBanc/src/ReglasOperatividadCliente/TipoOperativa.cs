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
        NoDefinida,
        
        /// <summary>
        /// Explicit numbers restart at 1001, so inserting a member without a value takes the
        /// previous value plus one and can collide with the next block.
        /// </summary>
        General_ContratarProductos=1001,
        
        General_HazTusNumeros=1002,
        General_MisFinanzas=1003,
        General_TalvotixPay=1004,
        General_HazteClienteIbd=1005,

        /// <summary>
        /// Block 2000 is accounts; add new account operations after the last one, which is 2017.
        /// </summary>
        Cuentas_Transferencias=2001,
        Cuentas_RepetirTransferencia=2002,
        Cuentas_TransferenciasPeriodicas=2003,
        Cuentas_TransferenciasEmitidas=2004,
        Cuentas_AnularTransferencia=2005,
        Cuentas_Traspasos=2006,
        Cuentas_InformacionCuenta=2007,
        Cuentas_AgendaCuentas=2008,
        Cuentas_DevolucionRecibos=2009,
        Cuentas_Domiciliaciones=2010,
        Cuentas_RetencionesCuenta=2011,
        Cuentas_AplazarMovimientos=2012,
        Cuentas_HacerBizum=2013,
        Cuentas_NuevoCertificadoCuenta=2014,
        Cuentas_ConsultarCertificados=2015,
        Cuentas_DescargarDocumentoMovimientos = 2016,
        Cuentas_TranferenciasPeriodicasDesdeTransferencias=2017,

        /// <summary>
        /// Block 3000 is cards.
        /// </summary>
        Tarjetas_ActivarTarjeta=3001,
        Tarjetas_TraspasoATarjeta=3002,
        Tarjetas_TraspasoDesdeTarjeta=3003,
        Tarjetas_ConsultarPIN=3004,
        Tarjetas_AplazarCompra=3005,
        Tarjetas_TarjetasBloqueadas=3006,
        Tarjetas_ModificarLimitesTarjeta=3007,
        Tarjetas_ApagarEncenderTarjeta=3008,
        Tarjetas_ConfigurarEnSamsungWallet=3009,
        Tarjetas_ConfigurarEnGoogleWallet=3010,
        Tarjetas_ConfigurarEnAppleWallet=3011,
        Tarjetas_ModalidadPago=3012,
        Tarjetas_ContratarTarjeta=3013,
        Tarjetas_AnularTarjeta=3014,
        Tarjetas_InformacionTarjeta=3015,
        Tarjetas_ConsultarCVV=3016,
        Tarjetas_AgendaTarjetasPrepago=3017,
        Tarjetas_ReemplazarTarjeta=3018,
        Tarjetas_DescargarDocumentoMovimientos=3019,

        /// <summary>
        /// Block 4000 is securities.
        /// </summary>
        SGV_AltaCuentaDeValores=4001,
        SGV_BiBBrokerTalvotixBanco=4002,
        SGV_AnularOrden=4003,
        SGV_ComprarValor=4004,
        SGV_VenderValor=4005,

        /// <summary>
        /// Block 5000 is loans.
        /// </summary>
        Prestamos_ContratarPrestamo=5001,
        Prestamos_AmortizacionParcial=5002,
        Prestamos_CancelarPrestamo=5003,

        /// <summary>
        /// Block 6000 is user keys.
        /// </summary>
        CuentaUsuario_CambiarClaveDeAcceso=6001,
        CuentaUsuario_CambiarClaveDeFirma=6002,
        CuentaUsuario_OlvideMiClaveDeFirma=6003,

        /// <summary>
        /// Block 7000 is funds.
        /// </summary>
        Fondos_AltaCuentaDeFondos=7001,
        Fondos_ComprarFondo=7002,
        Fondos_TraspasarFondo=7003,
        Fondos_TraspasoExternoDeFondos=7004,
        Fondos_VenderFondo=7005,
        Fondos_InformacionFondos=7006,
        Fondos_AnularOrden=7007,
        Fondos_BuscadorDefondos=7008,
        Fondos_ComparadorDefondos=7009,

        /// <summary>
        /// Block 8000 is insurance.
        /// </summary>
        Seguros_SimularContratarSeguro=8001,
        Seguros_CuadroMedico=8002,
        Seguros_UrgenciasMedicas=8003,
        Seguros_AsistenciaDental=8004,
        Seguros_Talleres=8005,

        /// <summary>
        /// Block 9000 is pension plans, including the employment contribution at 9010.
        /// </summary>
        PlanesPensiones_InformacionPlanes=9001,
        PlanesPensiones_AportacionExtraordinaria=9002,
        PlanesPensiones_AltaAportacionExtraordinaria=9003,
        PlanesPensiones_AnularOrden=9004,
        PlanesPensiones_TraspasoDePlanes=9005,
        PlanesPensiones_TraspasoExternoDePlanes=9006,
        PlanesPensiones_AportacionPeriodica =9007,
        PlanesPensiones_BuscadorDePlanes=9008,
        PlanesPensiones_ComparadorDePlanes=9009,
        PlanesPensiones_AportacionExtraordinariaEmpleo=9010,

        /// <summary>
        /// Each block from here on is a multiple of 1000: taxes, top-ups, manager, and so on.
        /// </summary>
        Impuestos_PagosTasasTributosRecibos=10001,
        Impuestos_ConsultaDeOperaciones=10002,

        RecargaDeTelefono_RecargaDeTelefono=11001,

        Gestor_MiGestor=12001,

        /// <summary>
        /// The hiring entries in 13xxx repeat operations from other blocks (for example
        /// ComprarFondo) under separate codes.
        /// </summary>
        ContratarProductos_SkiPirineos=13001,
        ContratarProductos_QuedateEnCasa=13002,
        ContratarProductos_ContratarPrestamo=13003,
        ContratarProductos_SimularPrestamo=13004,
        ContratarProductos_ContratarCuentaConTuCasa=13005,
        ContratarProductos_CuentaMetas=13006,
        ContratarProductos_ProductosTecnologicos=13007,
        ContratarProductos_Entradas=13008,
        ContratarProductos_Descuentos=13009,
        ContratarProductos_TarjetasDebitoCredito=13010,
        ContratarProductos_ComprarFondo=13011,
        ContratarProductos_ComprarValor=13012,
        ContratarProductos_SeguroCoche=13013,
        ContratarProductos_SeguroSalud=13014,
        ContratarProductos_SeguroHogar=13015,
        ContratarProductos_SeguroDecesos=13016,
        ContratarProductos_SeguroDental=13017,
        ContratarProductos_BuscarFondo=13018,
        ContratarProductos_CompararFondo=13019,
        ContratarProductos_BuscarPlanes=13020,
        ContratarProductos_CompararPlanes=13021,
        ContratarProductos_AltaCuentaFondos=13022,
        ContratarProductos_AltaCuentaValores=13023,
        ContratarProductos_SeguroRenraraPersonal=13024,
        ContratarProductos_Fondos=13025,
        ContratarProductos_Valores=13026,
        ContratarProductos_Planes=13027,
        ContratarProductos_TraspasoExternoFondos = 13028,
        ContratarProductos_TraspasoExternoPlanes = 13029,
        ContratarProductos_SimulacionHipoteca = 13030,
        ContratarProductos_SeguroRoturaMoviles = 13031,
        ContratarProductos_CuentaJoven = 13032,
        ContratarProductos_CuentaCorriente = 13033,
        ContratarProductos_PrestamoCoche = 13034,
        ContratarProductos_ConsentimientosTerceros = 13035,
        


        /// <summary>
        /// Block 14000 has a single entry.
        /// </summary>
        CorreosCash_CorreosCash=14001,

        /// <summary>
        /// Block 15000 is profile settings; the next free code is 15016.
        /// </summary>
        PerfilUsuario_ProductosMIFID = 15001,
        PerfilUsuario_ProteccionDatos= 15002,
        PerfilUsuario_CambiarContrato=15003,
        PerfilUsuario_GdprModificacionFinalidades=15004,
        PerfilUsuario_CondicionesUsoNegocio=15005,
        PerfilUsuario_ConfigurarNotificaciones=15006,
        PerfilUsuario_ReordenarProductos = 15007,
        PerfilUsuario_ListaGestionDispositivos = 15008,
        PerfilUsuario_ConfiguracionGeneralGestionOperabilidad = 15009,
        PerfilUsuario_ConfiguracionGeneralLimitesYCanales = 15010,
        PerfilUsuario_ConfiguracionGeneralModoDiscreto = 15011,
        PerfilUsuario_ControlDispositivoSeguro = 15012,
        PerfilUsuario_VisibilidadLogosComercios = 15013,
        PerfilUsuario_MisContratos = 15014,
        PerfilUsuario_CondicionesUsoFamilias = 15015,


        /// <summary>
        /// Nos serviría para lanzar la operativa asociada de Asuntos pendientes del Buzon con el botón de cancelar y la alerta de confirmación; o al inverso borrar asuntos con el botón de editar del listado de asuntos pendientes del buzón.
        /// </summary>
        Buzon_AsuntosPendientes=16001,
        /// <summary>
        /// Nos serviría para cuando accedemos a la opción de 'Documentos firmados' desde el buzón y queremos redireccionar a la operativa de 'Asuntos pendientes' del buzón.
        /// </summary>
        Buzon_DocumentosFirmados=16002,
        /// <summary>
        /// Block 16000 is the mailbox.
        /// </summary>
        Buzon_HistorialNotificacionesPush=16003,

        ProductosMarketing_SesionParaTi=17001,

        Firmar_DejarOperacionPendiente=18001,

        DatosPersonales_CambiarTelefono=19001,

        /// <summary>
        /// This is the highest value; a new section would start at 21001.
        /// </summary>
        Bizum_UsoGeneral=20001,
        Iban,
        TransferenciasCuentasTerceros,
        TransferenciasCuentasPropias,
        TraspasosCuentasPropias,
        ContratarProductosCuentaC,
        ContratarProductosSeguroDeCoche,
        ContratarProductosSeguroDeSalud,
        ContratarProductosSeguroDeHogar,
        ContratarProductosSeguroDeDecesos,
        ContratarProductosTraspasoExternoDeFondos,
        ContratarProductosTraspasoExternoDePlanes,
        ContratarProductosSimulacionDeHipoteca,
        ContratarProductosSeguroDeRoturaDeMoviles,
        ContratarProductosCuentaCorriente1,
        ContratarProductosCuentaCorriente2,
        PerfilUsuarioProductosMFID,
        PerfilUsuarioProteccionDeDatos,
        PerfilUsuarioCondicionesUsoDeNegocio,
        PerfilUsuarioListaGestionDeDispositivos,
        PerfilUsuarioConfigGenOperabilidad,
        PerfilUsuarioConfigGenLimitesCanales,
        PerfilUsuarioConfigGenModoDiscreto,
        PerfilUsuarioCondicionesUsoDeFamilia,
        BuzonNotificacionesPushRecibidas,
        CuentasInformacionDeCuenta,
        CuentasAgendaDeCuentas,
        CuentasDevolucionDeRecibos,
        CuentasRetencionesEnCuenta,
        TarjetasInformacionDeTarjeta,
        TarjetasAgendaDeTarjetasPrepago,
        SGVAltaCuentaValores,
        PrestamosContratarPréstamo,
        CuentaUsuarioCambiarClaveAcceso,
        CuentaUsuarioCambiarClaveFirma,
        CuentaUsuarioOlvideMiClaveFirma,
        FondosAltaCuentaFondos,
        ContratarProductosTarjetasCDebitoCredito,
        DatosPersonalesDarDeAltaOModificarTelefono,
        MiGestorPermitido,
        AnularTarjeta,
        ReemplazarTarjeta,
        TraspasoTarjetasDesdeCuenta,
        TraspasoTarjetasDesdeTarjeta,
        ConsultarPin,
        ConsultarDatos,
        AplazarCompraTarjeta,
        ActivarTarjetaBloqueadaAutomaticamente,
        ModificarLimites,
        EncendidoApagado,
        AltaTarjetaSamsungWallet,
        AltaTarjetaGoogleWallet,
        AltaTarjetaAppleWallet,
        ModalidadTarjeta,
        SimuladorContratarTarjeta,
        RecargarTelefono,
        BibBrokerSGVAnularOrden,
        ContratarEuro6000,
        AgendaTarjetasIndicarTarjeta,
        BibBrokerSGVContratarCuentaValores,
        BibBrokerSGVValorPorIsin,
        BibBrokerSGVOperacionCompra,
        BibBrokerSGVOperacionVenta,
        ContratarPrestamo,
        AmortizarPrestamoParcial,
        CancelarPrestamo,
        ClaveFirmaOlvidada,
        FondosComprar,
        FondosTraspasar,
        FondosTraspasoExterno,
        FondosVender,
        K4Sicav,
        FondosAnularOrden,
        BuscadorFondos,
        ComparadorFondos,
        OperacionSimularContratarSeguro,
        CuadroMedico,
        UrgenciasMedicas,
        CuadroDental,
        CuadroTalleres,
        PensionesInformacionPlan,
        PensionesAportacionExtraordinaria,
        PensionesAportacionExtraordinariaAltaCuenta,
        PensionesAnularOrden,
        PensionesTraspasoInterno,
        PensionesTraspasoExterno,
        PensionesAportacionPeriodica,
        BuscadorPlanesPensiones,
        ComparadorPlanesPensiones,
        PensionesAportacionExtraordinariaPlanEmpleo,
        PagarTasaTributoRecibo,
        ConsultaAnulacionTasaTributoRecibo,
        BizumHome,
        BizumOperacionGenerica,
        CuentasTransferencias,
        Traspasos,
        SkiPirineos,
        SimularTusNumeros,
        TransferenciasPeriodicas,
        ConsultarTransferencias,
        AnularTransferencia,
        DevolucionRecibos,
        RetencionesCuenta,
        DomiciliacionesCuenta,
        AplazarMovimientos,
        CuentasGenerarCertificado,
        CuentasConsultarCertificado,
        CorreosCashWelcome,
        CuentasAltaCuentaNomina,
        CuentasAltaCuentaCorriente,
        CuentasRepetirTransferencia,
        InformacionCuentas,
        CuentasVerAgenda,
        ConsultarTarjeta,
        ActivarTarjeta,
        SeguroAuto,
        SeguroHogar,
        SeguroDental,
        SeguroDecesos,
        SeguroSalud,
        SeguroVida,
        PID_TODAS,
        PantallaPerfil_ConsentimientosTGSS
    }
}
