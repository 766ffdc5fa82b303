namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    /// <summary>
    /// TipoGenero
    /// </summary>
    public enum TipoGenero
    {
        //Masculino
        MASCULINO,

        //Femenino
        FEMENINO
    }
}
