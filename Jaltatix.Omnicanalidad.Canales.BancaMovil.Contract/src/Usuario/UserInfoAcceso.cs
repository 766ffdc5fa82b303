/*
 * One access record: numeric id, access time, IP, result text and whether it came from mobile.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class UserInfoAcceso
    {
        public long Id { get; set; }
        public DateTime HoraAcceso { get; set; }
        public string Ip { get; set; }
        public string Resultado { get; set; }
        public bool IsMobile { get; set; }


    }
}
