namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria
{
    public enum GrupoProductosEnum
    {
        Todos = 0,
        CuentasAhorro = 1,
        Cuenta = CuentasAhorro,
        Comex = 2,
        CarteraConfirming = 3,
        Factoring = 4,
        Coberturas = 5,
        LeasingRenting = 6,
        PrestamosDeFinancieras = 7,
        PrestamosCreditosAvales = 8,
        Seguros = 9,
        ValoresIntermediacion = 10
    }
}
