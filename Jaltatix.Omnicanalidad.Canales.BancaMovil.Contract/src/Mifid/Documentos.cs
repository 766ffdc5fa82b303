using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    /// <summary>
    /// Datos del documento consultado
    /// </summary>
    public class Documentos
    {        
        /// <summary>
        /// Id de Up Profile
        /// <remarks>Igic (IdUProfile)</remarks>
        /// </summary>
        public int IdUProfile { get; set; }
        /// <summary>
        /// Usuario Host-HAdd
        /// <remarks>Igic (Usuario)</remarks>
        /// </summary>
        public string  Usuario { get; set; }
        /// <summary>
        /// Fecha alta
        /// <remarks>Igic (AddDate)</remarks>
        /// </summary>
        public DateTime? AddDate { get; set; }
        /// <summary>
        /// Descripcion del perfil
        /// <remarks>Igic (DesProfile)</remarks>
        /// </summary>
        public string DescProfile { get; set; }
        /// <summary>
        /// Estado del perfil
        /// <remarks>Igic (Estado)</remarks>
        /// </summary>
        public int Estado { get; set; }
        /// <summary>
        /// Descripcion del documento
        /// </summary>
        public string DescripcionDocumento { get; set; }
        /// <summary>
        /// Plantilla de documento
        /// <remarks>Igic (Plantilla)</remarks>
        /// </summary>
        public string PlantillaDocumento { get; set; }
        /// <summary>
        /// Id dl documento
        /// <remarks>Igic (IdDocumento)</remarks>
        /// </summary>
        public int IdDocumento { get; set; }
        /// <summary>
        /// Usuario Host-Add
        /// <remarks>Igic (UsrVrl)</remarks>
        /// </summary>
        public string UsuarioHost { get; set; }
        /// <summary>
        /// Número de contrato
        /// <remarks>Igic (NContrato)</remarks>
        /// </summary>
        public string NCont { get; set; }
        
        
    }
}
