/*
 * Base result of a backend call; subclasses add payload fields while Numero signals success or
 * failure.
 */
namespace TorteZa.Core.Models
{
    public class BackendResult
    {
        public int Numero { get; set; } //OK o KO
        public string Descripcion { get; set; } //Mensaje de OK o i.CxxError
        public string Origen { get; set; }
        public string ErrorCustom { get; set; }
        public TipoUsuario TipoUsuario { get; set; }
        public int? IntentosFallidosInicioSesion { get; set; }
        
        /// <summary>
        /// Any nonzero Numero, negative or positive, counts as an error; only zero counts as
        /// success.
        /// </summary>
        public bool IsBackendError() => Numero != 0;
    }
}
