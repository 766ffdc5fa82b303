namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados
{
    /// <summary>
    /// Receipt situations 1-8; CargadoCuenta aliases Cobrado (6) and PdteAutorizacion aliases
    /// SinAutorizar (8).
    /// </summary>
    public enum TipoSituacionRecibo
    {
        Rechazado = 1,
        AutorizadoPorAutorizacionEspecificaORestringida = 2,
        AutorizadoPorRecibo = 3,
        NoAutorizado = 4,
        Vacio = 5,
        Cobrado = 6,
        CargadoCuenta = Cobrado,
        Devuelto = 7,
        SinAutorizar = 8,
        PdteAutorizacion = SinAutorizar
    }
}
