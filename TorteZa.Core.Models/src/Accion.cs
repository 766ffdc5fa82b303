/*
 * Describes a user action by its type, label text and value, optionally carrying an ICommand to
 * run; the parameterless constructor leaves every property at its default.
 */
using System.Windows.Input;

namespace TorteZa.Core.Models
{
    public class Accion
    {
        public Accion()
        {
        }

        /// <summary>
        /// accionAEjecutar defaults to null, so an action built without a command has no
        /// CommandToExecute.
        /// </summary>
        public Accion(TipoAccion tipo, string texto, string valor, ICommand accionAEjecutar = null)
        {
            this.Tipo = tipo;
            this.Texto = texto;
            this.Valor = valor;
            this.CommandToExecute = accionAEjecutar;
        }

        public TipoAccion Tipo { get; set; }
        public string Texto { get; set; }
        public string Valor { get; set; }
        public ICommand CommandToExecute { get; set; }
    }
}
