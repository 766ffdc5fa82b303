namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Values are implicit and follow declaration order: ACCP = 0 through SOLV = 26. Inserting or
    /// reordering a member changes every value after it.
    /// </summary>
    public enum EstadoConsultasOperaciones
    {
        /// <container>
        /// <para>Authorisation succeeded</para>
        /// </container>
        ACCP,
        SolicitudAceptada = ACCP,
        COM = ACCP,
        OK = ACCP,

        /// <container>
        /// <para>Annulled becausecంఠplying with attempts:Mobile Top Up still occurred</para>
        /// </container>
        ANAB,

        /// <container>
        /// <para>Annulled - Back Office</para>
        /// </container>
        ANLB,

        /// <container>
        /// <para>Annulled - Ordainer</para>
        /// </container>
        ANLO,

        /// <container>
        /// <para>Expired Payment Order:Recived Mobile Top Up</para>
        /// </container>
        CADP,
        CAD = CADP,

        /// <container>
        /// <para>Above max amount allowed</para>
        /// </container>
        CANC,

        /// <container>
        /// <para>Debit financial entryےనsʥοperation</para>
        /// </container>
        DEBE,

        /// <container>
        /// <para>Credit PaíΖcameelecronicallyrﱫﱕ</para>
        /// </container>
        DEPP,

        /// <container>
        /// <para>Refund to Beneficiary</para>
        /// </container>
        DEVB,

        /// <container>
        /// <para>Return of Payment Electronic Money</para>
        /// </container>
        DEVE,

        /// <container>
        /// <para>Refund to Ordainere:ImailDébepiFinilTest1egépp</para>
        /// </container>
        DEVO,

        /// <container>
        /// <para>Refund the still capitalOrderare</para>
        /// </container>
        DEVP,

        /// <container>
        /// <para>Operation Pending</para>
        /// </container>
        PDTD,

        /// <container>
        /// <para>Pending the Order of Payment</para>
        /// </container>
        PDTP,

        /// <container>
        /// <para>Open Money Credit Payment</para>
        /// </container>
        R2PP,

        /// <container>
        /// <para>registered N so Order</para>
        /// </container>
        REGI,

        /// <container>
        /// <para>It has recorded an Order of Payment</para>
        /// </container>
        REGP,

        /// <container>
        /// <para>Application for Devolution Electronic Money</para>
        /// </container>
        REGS,

        /// <container>
        /// <para>It has recorded an Order of Operation</para>
        /// </container>
        REGT,

        /// <container>
        /// <para>Rejected due to invalid account number Recipient</para>
        /// </container>
        RJCB,

        /// <container>
        /// <para>Rejected - Order</para>
        /// </container>
        RJCO,

        /// <container>
        /// <para>Refused by the Transaction Point</para>
        /// </container>
        RJCT,

        /// <container>
        /// <para>Application for Payment Refused</para>
        /// </container>
        RJPI,

        /// <container>
        /// <para>Application for Devolution Accepted</para>
        /// </container>
        SOLN,

        /// <container>
        /// <para>Request for payments-deferred</para>
        /// </container>
        SOLP,

        /// <container>
        /// <para>Application for Devolution Refused</para>
        /// </container>
        SOLR,

        /// <container>
        /// <para>Application for Devolution</para>
        /// </container>
        SOLV,

        /// <summary>
        /// SOLI takes the next implicit value, 27.
        /// </summary>
        SOLI,
        AceptadaAnulable,
        RJC_BENEF,
        RJC_EXT,
        RJC_PSEUDO,
        ANL,
        CD,
        CAN,
        Cancelado = CAN,
        DEV_FALTA_DE_FONDOS,
        DEV_INCIDENCIAS,
        DEV_NO_SOLVENCIA_ORDENANTE,
        DEV_RECH_MOROSIDAD,
        DEV_SIN_CAPACIDAD_CARGO,
        DEV_UWC,
        PEN_COND_ORDENANTE,
        PEN_MOV_ORDENANTE,
        PEN_SOL_BENEFICIARIO,
        PEN_ENV_BENEF,
        PEN_ENV_ORDENANTE,
        PEN_RESPBENEFICIARIO,
        ACTUALIZADO_DATOS,
        PEN_EXTERNO_ORDENANTE,
        PEN_SOL_ORDENANTE,
        PDTEPAGOBENEF,
        SV_NS,
        RJC_NLN,
        PAGO_REGISTRADO_LOTERIAS,
        Rechazado,
        Rechazada = Rechazado,
        Error,
        Denegado,
        PendienteConfirmacion,
        PendienteAceptarCliente,
        PendienteEnviardecliente,
        PendienteParaRechazar,
        ErrorEnvioAlBeneficiario,
        ErrorEnvioAlOrdenante,
        Boceto,
        Solicitada,
        Normal,
        RechazadoTotalmente,
        Vencido,
        ImpagadoTotalmente,
        Ejecutado,
        Enviado,
        Enviando,
        EnviandoConsulta,
        EnviarConError,
        Pagado,
        PagadoParcialmente,
        PendienteImposicionImpuesto,
        Pendiente
    }
}
