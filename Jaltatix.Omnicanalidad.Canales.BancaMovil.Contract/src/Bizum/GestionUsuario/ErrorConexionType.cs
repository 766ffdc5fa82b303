namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    /// <summary>
    /// ErrorConexionType
    /// </summary>
    public enum ErrorConexionType
    {
        /// <summary>
        /// -1 is kept apart from the codes that follow, which run implicitly from ACCP = 0 to NSVC
        /// = 5.
        /// </summary>
        INDEFINIDO = -1, //Campo para cuando desde bancaMovil no han metido error con la llamada a bizumAPI...

        ACCP, // Accepted
        Correcto = ACCP,
        
        RJVL, // Rejected by Validation

        MSDP, // Duplicated Message

        ETMT, // Exceeded time for message treatment

        ERRS, // Cannot send the message to the source entity

        NSVC // Nickname does not exist in Bizum
    }
}
