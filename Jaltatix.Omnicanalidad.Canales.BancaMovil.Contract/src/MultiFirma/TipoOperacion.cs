/*
 * An operation type and whether operations of that type may be deleted.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class TipoOperacion
    {
        public string Tipo { get; set; }
        public bool PermiteBorrar { get; set; }
    }
}
