namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Caducada is 7 here, while several other state enums use 7 for Eliminada.
    /// </summary>
    public enum EstadosOperacionFondo
    {
        Iniciada = 0,
        NoAutorizada = 1,
        FirmaPendiente = 2,
        Procesando = 3,
        FirmaCancelada = 4,
        Finalizada = 5,
        Error = 6,
        Caducada = 7,
        Procesada,
        PendienteFirmar,
        Denegada
    }
}
