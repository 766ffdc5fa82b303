/*
 * Nested enums listing the operating modes that can be requested for cashpoint, merchant and
 * internet use of a card.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class TipoOperatoriaTarjeta
    {
        public enum TipoOperatoriaCajero
        {
            NacionalInternacional = 0,
            /// <summary>
            /// The explicit values skip 1 and 2, so only 0 and 3 are named here and in
            /// TipoOperatoriaComercio.
            /// </summary>
            NingunEntorno = 3
        }

        public enum TipoOperatoriaComercio
        {
            NacionalInternacional = 0,
            NingunEntorno = 3
        }

        public enum TipoOperatoriaInternet
        {
            /// <summary>
            /// Internet modes use 0, 1 and 2 in sequence instead.
            /// </summary>
            SinRestricciones = 0,
            SoloComercioSeguro = 1,
            NoAdmitido = 2
        }
    }
}
