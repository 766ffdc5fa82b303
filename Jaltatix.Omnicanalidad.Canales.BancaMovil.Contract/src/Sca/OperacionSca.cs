/*
 * Operations numbered explicitly 0 to 10 and grouped by name prefix; CambioClaveFirma takes the
 * implicit 11 and Observar_Movimientos_De_Cuenta repeats 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public enum OperacionSca
    {
        ConsultaMovimientosMas90Dias = 0,
        ControlDispositivos_Eliminar = 1,
        ControlDispositivos_PrimerRegistro = 2,
        ControlDispositivos_Registro = 3,
        ControlDispositivos_SinDispositivoSeguro = 4,

        ControlDispositivos_Registro_ComprobarEstado = 5,
        ControlDispositivos_Registro_Confirmar = 6,

        Notificaciones_DesregistrarDispositivo = 7,
        Notificaciones_DesregistrarTodosDispositivos = 8,

        Bizum_EnviarBizumConCuentaDiferente = 9,

        Login_ActivarAccesoBiometrico = 10,
        CambioClaveFirma,
        /// <summary>
        /// A member added after this alias without a value would get 1, clashing with
        /// ControlDispositivos_Eliminar.
        /// </summary>
        Observar_Movimientos_De_Cuenta = ConsultaMovimientosMas90Dias
    }
}
