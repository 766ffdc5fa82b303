/*
 * Two link-screen groupings, 0 and 1, each also reachable under a second name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public enum TipoPantallaAgrupacionEnlaces
    {
        AccesosDirectos = 0,
        Enlaces = AccesosDirectos,
        Contactos = 1,
        Telefonos = Contactos
    }
}
