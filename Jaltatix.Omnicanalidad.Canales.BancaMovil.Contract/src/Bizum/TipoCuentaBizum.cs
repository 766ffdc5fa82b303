namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Values are explicit and have gaps, for example 8 to 13, 15 and 23 are not used.
    /// </summary>
    public enum TipoCuentaBizum
    {
        /// <summary>
        /// The AH = 1 position is the first account kind, and 0 matches no member.
        /// </summary>
        AH = 1, //Cuenta corriente
        Ahorro = AH,

        CC = 2,

        CI = 3, //Cuenta corriente interbancaria

        VA = 4, //Cuenta de pagos

        LD = 5, //Cuenta vista

        TS = 6, // Cuenta de Tesorería

        PR = 7, //Cuenta preferente

        DE = 14, //Depósito

        OL = 16,//Cuenta Ofi direct

        SG = 17, // Cuenta	express

        AV = 18, // Cuenta de ahorro

        MP = 19, // Cuenta de participación

        CL = 20, // Cuenta corriente	liquidación

        LF = 21, // Cuenta de lifetime

        DX = 22, // Cuenta	de	depósito	irregular

        FE = 24, // Cuenta Ferecha percha

        LB = 26  //  Cuenta Letras Bonificadas
    }
}
