/*
 * Global position request with one flag per section: savings, investment, financing and insurance.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosiciconGlobal
{
    public class GetPosicionGlobalRequest
    {
        public bool Ahorro { get; set; }
        public bool Inversion { get; set; }
        public bool Financiacion { get; set; }
        public bool Seguros { get; set; }
    }
}
