/*
 * Describes the app personalisation for a user profile: profile and cluster names, menu, home,
 * finances and contracting settings, and highlighted operations as integers.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    public class SegmentacionPerfilAppResponse
    {
        public string NombrePerfil { get; set; }
        public string ClusterUsuario { get; set; }
        public PersonalizacionMenu Menu { get; set; }
        public PersonalizacionHome Home { get; set; }
        public List<int> OperacionesDestacadas { get; set; }
        public PersonalizacionMisFinanzas MisFinanzas { get; set; }
        public PersonalizacionContratacion Contratacion { get; set; }
    }

    /// <summary>
    /// On an unset element, Orden is 0 and Ocultar is false, so it reads as visible.
    /// </summary>
    public class ElementoOrdenableOcultable
    {
        public int Orden { get; set; }
        public bool Ocultar { get; set; }
    }
}
