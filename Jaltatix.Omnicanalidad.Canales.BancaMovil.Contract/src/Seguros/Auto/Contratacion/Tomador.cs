namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Policyholder. CodigoPostalCirculacion can differ from the home CodigoPostal inherited from
    /// Persona. RetiradaPermisoConducir is nullable, so "unanswered" stays distinct from "no".
    /// </summary>
    [DataContract]
    public class Tomador : Persona
    {
        /// <summary>
        /// Indica si al Tomador le fue retirado o intervenido el permiso de conducir por alcohol o drogas.
        /// </summary>
        [DataMember]
        public bool? RetiradaPermisoConducir { get; set; }

        /// <summary>
        /// Código postal donde va a circular el vehículo.
        /// </summary>
        [DataMember]
        public string CodigoPostalCirculacion { get; set; }
    }
}
