namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator
{
    /// <summary>
    /// Ninguno is -1 so that 0 can mean a survey not yet defined, which is distinct from no survey
    /// at all.
    /// </summary>
    public enum TipoEncuestaOpinator
    {
        /// <summary>
        /// Ninguna
        /// </summary>
        Ninguno = -1,
        /// <summary>
        /// Encuesta No Definida
        /// </summary>
        NoDefinido = 0,
        /// <summary>
        /// Encuesta de Prestamos
        /// </summary>
        Prestamos =1,
        /// <summary>
        /// Encuesta de seguros genérico.
        /// </summary>
        SegurosGenerico=2,
        /// <summary>
        /// Encuesta de seguros de automovil.
        /// </summary>
        SeguroAuto = 3,
        /// <summary>
        /// Encuesta de seguros de Hogar.
        /// </summary>
        SeguroHogar = 4,
        /// <summary>
        /// Encuesta de seguros de Salud.
        /// </summary>
        SeguroSalud = 5,
        /// <summary>
        /// Encuesta de seguros de Decesos.
        /// </summary>
        SeguroDecesos = 6,
        /// <summary>
        /// Encuesta de seguros de Dental.
        /// </summary>
        SeguroDental = 7,
        /// <summary>
        /// Encuesta de Transferencias/Traspasos/NuevosLimites
        /// </summary>
        TransferenciasTraspasosModificarLimites = 8,

        /// <summary>
        /// This is the only member without a summary; its value continues the sequence after 8.
        /// </summary>
        TarjetasSolicitud = 9,
        BancaMovilTarjetasBloqueadas,
        Tarjeta = TarjetasSolicitud,
        Desconocido = NoDefinido,
        ValoracionComercialAltaSeguroHogar = SeguroHogar,
        ValoracionComercialAltaSeguroAutomovil = SeguroAuto,
        ValoracionComercialAltaSeguroSalud = SeguroSalud,
        ValoracionComercialAltaSeguroDecesos = SeguroDecesos,
        ValoracionComercialAltaSeguroFarmaciaDental = SeguroDental
    }
}
