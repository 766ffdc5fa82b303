/*
 * Newtonsoft.Json message types for simulators: a base class holds the simulator field and each
 * subclass adds the fields for one simulator. Attributes fix the JSON key of each property, so a
 * renamed property keeps its wire name.
 */
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels.Simuladores.Model
{
    public class BaseSimuladorMensaje
    {
        /// <summary>
        /// Inherited by every subclass, so each serialized message also carries this key.
        /// </summary>
        [JsonProperty(PropertyName = "simulador")]
        public string? Simulador { get; set; }
    }

    public class SimuladorAhorroRentaMensaje : BaseSimuladorMensaje
    {
        [JsonProperty(PropertyName = "aportacion")]
        public string? Aportacion { get; set; }

        /// <summary>
        /// The same "pdf" key is declared separately in three subclasses rather than in the base.
        /// </summary>
        [JsonProperty(PropertyName = "pdf")]
        public string? DocumentoPdf { get; set; }
    }
     public class SimuladorHipotecasMensaje : BaseSimuladorMensaje
    {
        [JsonProperty(PropertyName = "pdf")]
        public string? DocumentoPdf { get; set; }
    }

    public class SimuladorContratacionPlanPensionesMensaje : BaseSimuladorMensaje
    {
        [JsonProperty(PropertyName = "aliasGestora")]
        public string? AliasGestora { get; set; }

        [JsonProperty(PropertyName = "pdf")]
        public string? DocumentoPdf { get; set; }
    }

    public class SimuladorContratarTarjetaMensaje : BaseSimuladorMensaje
    {
        [JsonProperty(PropertyName = "nombreTarjeta")]
        public string? NombreTarjeta { get; set; }

        [JsonProperty(PropertyName = "tipoTarjeta")]
        public string? TipoTarjeta { get; set; }

        [JsonProperty(PropertyName = "bin")]
        public string? Bin { get; set; }

        [JsonProperty(PropertyName = "convenio")]
        public string? Convenio { get; set; }

        /// <summary>
        /// With no JsonProperty attribute, Newtonsoft uses the property name itself, "IdProducto",
        /// as the key.
        /// </summary>
        public string? IdProducto { get; set; }
    }
}
