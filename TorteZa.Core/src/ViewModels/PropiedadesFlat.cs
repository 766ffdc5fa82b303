/*
 * Holds tracking properties for a process, all plain strings, and gives each instance a freshly
 * generated transaction id. The nested Origen constants are the lowercase labels that describe
 * where a process was started from.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class PropiedadesFlat
    {
        /// <summary>
        /// The generator runs once per instance, so each BaseViewModelArgs gets its own id.
        /// </summary>
        public string TransactionId { get; set; } = GenerarTransactionIdAdobe();

        public static string GenerarTransactionIdAdobe()
        {
            // The default Guid text has 36 characters in 8-4-4-4-12 hex groups with hyphens.
            // Keeping the first 20 keeps three hyphens and 17 hex digits, for example the first
            // three groups plus one more digit.
            return Guid.NewGuid().ToString().Substring(0, 20);
        }


        public string ProcessOrigin { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public string ProcessQuantity { get; set; }
        public string ProcessTerm { get; set; }
        public string ProcessName { get; set; }
        public string Subsection3 { get; set; }
        public string Subsection4 { get; set; }
        public string ProcessDetail { get; set; }

        public static class Origen
        {
            public const string MenuOperativas = "menu operativas";
            public const string TodasLasOperativas = "todas las operativas";
            public const string MenuLateral = "menu lateral";
            public const string MenuContratacion = "menu contratacion";
            public const string PerfilUsuario = "perfil usuario";
            public const string Cuentas = "cuentas";
            /// <summary>
            /// The Home constant maps to the label dashboard, not home.
            /// </summary>
            public const string Home = "dashboard";
            public const string ListadoDispositivos = "listado dispositivos";
            public const string MisFinanzas = "mis finanzas";
            public const string ContratarProductos = "contratar productos";
            public const string Notificaciones = "notificaciones";
            public const string Login = "login";
            public const string MisProductos = "mis productos";
            public const string Buzon = "buzon";
        }
    }
}
