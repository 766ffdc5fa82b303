namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    /// <summary>
    /// NoInformado is 0 and is the default for an order with no type set.
    /// </summary>
    public enum TipoOrden
    {
        NoInformado = 0,
        EnvioCorreos = 1,
        EnvioDomicilio = 2,
        Ingreso = 3,
        DepositarSucursal,
        NoDefinido,
        EnviarDomicilioEfectivoCorreosCash,
        EnviarOficinaEfectivoCorreosCash
    }
}
