using System.ComponentModel;

namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Define las acciones que se pueden llevar a cabo en la petición 
    /// </summary>
    public enum AccionFirma
    {
        /// <summary>
        /// The Description text is the lowercase action name, which differs in case from the member
        /// name.
        /// </summary>
        [Description("firmar")] Firmar,
        [Description("reenviarSMS")] ReenviarSms,
    }
}
