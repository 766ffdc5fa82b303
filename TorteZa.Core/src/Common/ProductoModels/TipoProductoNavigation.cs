using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria;

namespace Common.ProductoModels
{
    /// <summary>
    /// The product kind a screen hands to the next one as a number (TransferenciasViewModelArgs and
    /// TraspasosViewModelArgs.TipoProducto), given by the contract's product group codes.
    /// </summary>
    public static class TipoProductoNavigation
    {
        public const int CUENTA_AHORRO = (int)GrupoProductosEnum.CuentasAhorro;
    }
}
