using System;
using System.Xml.Serialization;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Models {
    /// <summary>
    /// Members take implicit values from zero in declaration order, so inserting or reordering
    /// members changes the stored and transmitted numbers.
    /// </summary>
    public enum TipoMovimiento
    {
        TODOS,
        ABONO,
        CARGO
    }

    /// <summary>
    /// Representa un rango de fechas, o una única fecha
    /// </summary>
    public enum TipoFiltroRangoFechas
    {
        Ninguno,
        FechaDesde,
        FechaHasta
    }

    /// <summary>
    /// Productos que puede devolver el servicio ObtenerProductos.
    /// </summary>
    public enum TipoProducto
    {
        CUENTA,
        TARJETA,
        PRESTAMO,
        FONDODEINVERSION,
        FondoInversion = FONDODEINVERSION,
        PLANDEPENSIONES,
        PlanPensiones = PLANDEPENSIONES,
        DEPOSITO,
        VALORES,
        SEGURO,
        PLANESAHORRO,
        PlanAhorro = PLANESAHORRO,
        CREDITOS,
        CARTERASFONDOS,
        PLANDEEMPLEO,
        LEASINGRENTING,
        Inversion_PIAS,
        Bolsa,
        Facturas
    }

    public enum TipoEstadoProducto
    {
        ACTIVA,
        SIN_ACTIVAR,
        CADUCADA,
        EN_NEGATIVOS,
        CANCELADA
    }

    /// <summary>
    /// Members are listed out of numeric order; the explicit values, not their position, are what
    /// count, so each new member needs an unused number (13 is the highest taken).
    /// </summary>
    public enum TipoMapaCategoria
    {
        None = 0,

        Talvotix = 1,
        TALVOTIX = Talvotix,

        Euro6000 = 2,

        Bankia = 3,

        Sabadell = 4,

        CajaIngenieros = 8,

        Bankinter = 7,

        BankiaSabadell = 5,

        BankinterCajaIngenieros = 9,

        /// <summary>
        /// Value 12 is a separate member from Euro6000 (2), Cardtronics (10) and Euronet (11); it
        /// is not a combination of their values.
        /// </summary>
        Euro6000CardtronicsEuronet = 12,

        Cardtronics = 10,

        Euronet = 11,
        
        Entradas = 6,

        EuronetCadtronics = 13,
        Sucursales = Talvotix,

        Sabadell2 = 15,

        TicketRestaurant = 16,

        Euro4000 = 17

    }

    /// <summary>
    /// Estados en los que se puede encontrar una tarjeta de claves o una tarjeta de firmas
    /// </summary>
    public enum TipoEstadoTarjetaClaves
    {
        SIN_TARJETA,
        ASIGNADA,
        ACTIVA,
        BLOQUEADA
    }

    public enum TipoTarjeta
    {
        NINGUNO,
        DEBITO,
        Debito = DEBITO,
        debito = DEBITO,
        CREDITO,
        Credito = CREDITO,
        credito = CREDITO,
        PREPAGO,
        PrePago = PREPAGO,
        Prepago = PREPAGO,
        OTRAS,
        DebitoCredito,
        AHORRO,
        SORT,
        PROPIA,
        Propia = PROPIA,
        DebitoVirtual,
        Obret
    }

    /// <summary>
    /// La navegación ofrece dos alternativas:
    /// BancaEmpresas: Esta alternativa de navegación accede con un segundo código de usuario por primera vez
    /// BancaPersonal: Esta aternativa de navegación accede con el código de usuario
    /// </summary>
    [Obsolete()]
    public enum TipoUsuario
    {
        NINGUNO,
        PARTICULAR,
        EMPRESA,
        Empresas = EMPRESA,
        UsuarioNoVerificado
    }

    /// <summary>
    /// Tipos de firma que se pueden recibir en el Realizar Transferencia.
    /// Segundo factor
    /// </summary>
    public enum TipoFirma
    {
        PIN,
        PINCOORDENADA,
        PINCOORDENADASMS,
        PINSMS
    }

    public enum TipoTecladoFirma
    {
        /// <summary>
        /// NINGUNO is -1 so that the default value 0 means TALVOTIX, not the absence of a keyboard.
        /// </summary>
        NINGUNO = -1,
        TALVOTIX = 0,
        CAI = 1,
        Normal,
        Hexadecimal
    }

    /// <summary>
    /// Tipos devueltos en las respuestas de getMenu
    /// </summary>
    public enum TipoPropietario
    {
        NINGUNO,
        TITULAR,
        DISPONENTE
    }

    public enum TipoTransferencia
    {
        /// <summary>
        /// These values are fixed numeric codes, not a sequence; keep them unchanged when adding
        /// members.
        /// </summary>
        TRASPASO = 18,
        TRANSFERENCIACUENTASTALVOTIX = 280,
        TRANSFERENCIAOTRASCUENTAS = 281,
        TRANSFERENCIAINTERNACIONALDIVFINANCIAN = 295,
    }

    public enum TipoResumen
    {
        NOCONTINUA,
        DISPOSICIONYFIRMAS,
        NOTELEFONOMOVIL,
        TARJETACLAVESOFIRMA
    }

    /// <summary>
    /// Tipología de tarjetas. Definidos de esta forma para poder obtener la imagen de la tarjeta.
    /// La estructura de las imagenes es 3DCards_{tipo}.png
    /// </summary>
    public enum TipoTarjetaFamilia
    {

        /// <summary>
        /// Member names form the image file name 3DCards_{tipo}.png, so renaming a member breaks
        /// its image lookup.
        /// </summary>
        GENERICA,
        CJCYL,
        CJEXTREMADURA,
        CJLARIOJA,
        MASTERCARDCEPYME,
        MASTERCARDCOMPRAPLUS,
        MASTERCARDCREDITO,
        MASTERCARDDEBITO,
        MASTERCARDEBUSINESS,
        /// <summary>
        /// Setting 10 here makes the following members continue at 11, 12 and onwards; the earlier
        /// members stay at 0 to 8, and 9 has no member.
        /// </summary>
        MASTERCARDNEGOC10SAGRARIOS = 10,
        MASTERCARDNEGOC10S,
        MASTERCARDPLATINUM,
        VISAPLUSONE,
        VISACLASICA,
        VISADIAMANTE,
        VISADUAL,
        VISAELECTRON,
        VISAENDESA,
        VISAONE,
        VISAORO,
        VISAPLATINUMGLOBAL,
        VISAPLATINUM,
        VISARENFE,
        VISAUNIVERSAL,
        VISAUNIVERSAL7,
        VISAPREPAGO,
        VISAMULTIPAIS,
        VISACASH,
        VISABUSSINESSGOLD,
        VISABUSINESSCARD,
        VIAT,
        GASOLEOBONIFICADO,
        VISATARJETAREGALO,
        ACQUA,
        VISAREPSOLMAS,
        VAMOS,
        CJARAGON


    }

    public enum TipoInformePfm
    {
        IngresosGastos = 0,
        IngresosPorCategoria = 1,
        GastosPorCategoria = 2,
        DistribucionGastoMes = 3,
        DistribucionGastoSemana = 4,
        DistribucionGastoAño = 5,
        RankingGastos = 6,
        Comparativa = 7,
        ComparativaCategorias = 8,
        CategoriesOverloaded,
        ConsolidacionCuentas,
        EvolucionPatrimonial,
        FlujoCaja,
        GastosHucha,
        GastosSaldoCuenta,
        InformeFinanzas,
        GastosPorAgrupacionPrincipal,
        GastosPorComercio,
        Participaciones,
        BolsaEmpleo
    }

    public enum TipoPeriodicidad
    {
        RangoFechas = 0,
        RANGO_FECHAS = RangoFechas,
        Diario = 1,
        Diaria = Diario,
        Semanal = 2,
        Mensual = 3,
        MENSUAL = Mensual,
        Anual = 4,
        ANUAL = Anual,
        Quincenal,
        Trimestral,
        Global,
        HastaHoy
    }

    public enum TipoGastos
    {
        SHA,
        BEN,
        OUR
    }

    /// <summary>
    /// Indica si los documentos del catálogo a contratar son recomendados o no están aceptados.
    /// Se indica también si el cliente es usuario exclusivo de móvil de Talvotix.
    /// </summary>
    public enum TipoPendActivacion
    {
        NO,
        SI_MOVIL,
        SI_NO_MOVIL
    }

    /// <summary>
    /// Values start at 1, so a default zero cast to this type matches no member, not even NINGUNO.
    /// </summary>
    public enum TipoSatisfaccion : int
    {
        NINGUNO = 1,
        ME_GUSTA = 2,
        NO_ME_GUSTA = 3,
        MAS_TARDE = 4,
    }

    public enum TouchIdSelectedAccess
    {
        Legacy,
        Accepted,
        Refused,
        NotAnswered,
        unsopported,
        NotConfigured = NotAnswered,
        Activated = Accepted,
        TouchIdEnabled = Accepted,
        NotMigration = Legacy,
        NotEnabled = NotAnswered,
        Touchidfiles = Accepted,
        Failed = Refused,
        Disabled = NotAnswered
    }

    /// <summary>
    /// Operaciones de transferencia (en português ordenar como en gestion transferencias)
    /// </summary>
    public enum TipoTransferenciaOperacion
    {
        /// <summary>
        /// Values follow the display order of the transfer menu; reordering them changes that
        /// order.
        /// </summary>
        Traspaso = 0,
        Transferencia = 1,
        FirmaPendiente = 2,
        TransferenciaInternacional = 3
    }

    public enum TipoSituacionTransferencia
    {
        PENDIENTE = 0,
        ACEPTADA = 1,
        CREADA = 2,
        RECHAZADA = 3,
        DESCONOCIDO = 4
    }

    public enum TipoSeguro
    {
        OTROS,
        HOGAR,
        Hogar = HOGAR,
        AUTO,
        Auto = AUTO,
        SALUD,
        Salud = SALUD,
        DECESOS,
        Decesos = DECESOS,
        DENTAL,
        Dental = DENTAL,
        VIDA,
        Vida = VIDA,
        ROTURA_MOVILES,
        Constante,
        Comunitarios = DENTAL
    }

    public enum TipoTerminos { Finanzas,
        Positiva = Finanzas }
}
