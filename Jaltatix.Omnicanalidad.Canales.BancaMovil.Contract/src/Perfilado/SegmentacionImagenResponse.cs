/*
 * Returns image content as a single string, with no encoding fixed by this type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class SegmentacionImagenResponse
    {
        public string Content { get; set; }
    }
}
