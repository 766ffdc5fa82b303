/*
 * A bottom-menu entry that names its section through SeccionMenuInferiorEnum, on top of its base
 * members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class SeccionMenuInferior : ElementoOrdenableOcultable
    {
        public SeccionMenuInferiorEnum Seccion { get; set; }
    }
}
