/*
 * Returns registered devices in two forms: as plain string key-value pairs, and as
 * DetalleDispositivo records giving each device's Nici, id, subscription date, token, platform and
 * model.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class ObtenerDispositivosRegistradosResponse
    {
        public IEnumerable<KeyValuePair<string, string>> Devices { get; set; }
        public IEnumerable<DetalleDispositivo> DetallesDispositivos { get; set; }
    }

    public class DetalleDispositivo
    {
        public string Nici { get; set; }
        public string IdDispositivo { get; set; }
        public DateTime FechaSuscripcion { get; set; }
        public string Token { get; set; }
        public string Plataforma { get; set; }
        public string ModeloDispositivo { get; set; }
    }
}
