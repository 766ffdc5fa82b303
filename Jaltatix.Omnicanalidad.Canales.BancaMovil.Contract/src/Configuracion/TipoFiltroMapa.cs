/*
 * Map filter codes 1-13, with no 0 member, so default(TipoFiltroMapa) has no name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public enum TipoFiltroMapa
    {
        Talvotix = 1,
        Euro6000 = 2,
        Bankia = 3,
        Sabadell = 4,
        /// <summary>
        /// Combined names are codes of their own, not bit flags: 3 | 4 gives 7, which is a
        /// different member.
        /// </summary>
        BankiaSabadell = 5,
        Entradas = 6,
        Bankinter = 7,
        CajaIngenieros = 8,
        BankinterCajaIngenieros = 9,
        Cardtronics = 10,
        Euronet = 11,
        Euro6000CardtronicsEuronet = 12,
        EuronetCadtronics = 13
    }
}
