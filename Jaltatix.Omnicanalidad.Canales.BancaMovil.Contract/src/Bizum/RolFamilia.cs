namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Enumeracion de tipos de personas que pertenecen al contrato Familia. 
    /// </summary>
    public enum RolFamilia
    {
        /// <summary>
        /// General
        /// </summary>
        General = 1,

        /// <summary>
        /// Vinculado de mayor edad
        /// </summary>
        VinculadoMayorEdad = 2,
        Adulto = VinculadoMayorEdad,

        /// <summary>
        /// Vinculado de menor edad
        /// </summary>
        VinculadoMenorEdad = 3,
        Menor = VinculadoMenorEdad
    }
}
