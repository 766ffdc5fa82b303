/*
 * Returns the Guid IdOperacion under which the saved auto insurance project is identified.
 */
using System;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    [DataContract] 
    public class GuardarProyectoAutomovilResponse : BaseApiResponse
    {
        [DataMember]
        public Guid IdOperacion { get; set; }
    }
}
