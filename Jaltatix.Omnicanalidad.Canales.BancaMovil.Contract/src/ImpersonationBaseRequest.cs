namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    /// <summary>
    /// Base request for calls that may act on behalf of another user's session.
    /// </summary>
    public class ImpersonationBaseRequest
    {

        /// <summary>
        /// Este es el NIF del usuario al cual se quiere impersonar sin la letra.
        /// 
        /// Mientras que este parámetro este a vacío, la sesion será del usuario y no de la persona
        /// a la cual se quiere impersonar. Para introducir su valor se utiliza el método de impersonar
        /// del IUsuarioRemotingService.
        /// 
        /// Para resetear el valor y que la sesión pase a ser la del usuario se usa
        /// IUsuarioRemotingService.DesimpersonarUsuario.
        /// </summary>
        public string NifUsuarioSinLetra { get; set; }

        /// <summary>
        /// Plain string carried next to the impersonation NIF; its format is not checked here.
        /// </summary>
        public string TokenAppCenter { get; set; }

    }
}
