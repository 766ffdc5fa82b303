/*
 * A finances-screen entry that names its section through SeccionMisFinanzasEnum, on top of its
 * base members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class SeccionMisFinanzas : ElementoOrdenableOcultable
    {
        public SeccionMisFinanzasEnum Seccion { get; set; }
    }
}
