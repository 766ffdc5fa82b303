/*
 * Sms (0) has four aliases; Canal follows Fido (3), so it takes 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public enum TipoCampoSca
    {
        Sms = 0,
        SMS = Sms,
        ClaveFirma = 1,
        Pin = 2,
        Fido = 3,
        Canal,
        OTP = Sms,
        SmsOtp = Sms,
        FirmaOtp = Sms
    }
}
