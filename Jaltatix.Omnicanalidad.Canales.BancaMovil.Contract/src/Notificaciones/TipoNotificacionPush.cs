/*
 * Push notification kinds, each tagged through the System.ComponentModel Description attribute
 * with a text code, most codes appearing as a plain, ".1" and ".2" trio. The integer values run 0
 * to 18 in declaration order and do not follow the codes, so a code can only be read from the
 * attribute, not derived from the number.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public enum TipoNotificacionPush
    {
        [Description("00001")]
        PfmCuentaCantidadDisponible = 0,
        [Description("00001.1")]
        PfmCuentaCantidadDisponible1 = 1,
        [Description("00001.2")]
        PfmCuentaCantidadDisponible2 = 2,
        [Description("00002")]
        PfmUmbralTransaccionesDepositos = 3,
        [Description("00002.1")]
        PfmUmbralTransaccionesDepositos1 = 4,
        [Description("00002.2")]
        PfmUmbralTransaccionesDepositos2 = 5,
        [Description("00003")]
        PfmUmbralTransaccionesGastos = 6,
        [Description("00003.1")]
        PfmUmbralTransaccionesGastos1 = 7,
        [Description("00003.2")]
        PfmUmbralTransaccionesGastos2 = 8,
        [Description("00009")]
        PfmGastoCuenta = 9,
        [Description("00009.1")]
        PfmGastoCuenta1 = 10,
        [Description("00009.2")]
        PfmGastoCuenta2 = 11,
        [Description("00010")]
        PfmIngresoCuenta = 12,
        [Description("00010.1")]
        PfmIngresoCuenta1 = 13,
        [Description("00010.2")]
        PfmIngresoCuenta2 = 14,
        /// <summary>
        /// AdobeCampaing (15) is its own member, separate from AdobeCampaignApp (17) and
        /// AdobeCampaignWeb (18), each with a different code.
        /// </summary>
        [Description("00011")]
        AdobeCampaing = 15,
        [Description("00012")]
        Bizum = 16,
        [Description("00014")]
        AdobeCampaignApp = 17,
        [Description("00015")]
        AdobeCampaignWeb = 18,
    }
}
