/*
 * Describes one campaign listed in ConfiguracionResponse.CampaniasGiveMeFive: an id, two on/off
 * flags, two integer counts and the version as both an id and a string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public class CampaniaGiveMeFive
    {
        public int Id { get; set; }
        public bool Activo { get; set; }
        public bool VersionHabilitada { get; set; }

        public int NDiasMasTarde { get; set; }

        public int NIntentosMasTarde { get; set; }
        public int VersionId { get; set; }
        public string Version { get; set; }
    }
}
