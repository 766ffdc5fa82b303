/*
 * Builds a trace record from an exception, adding version, user, severity and category; for a
 * BackendException with a Result, the backend number and description are folded into the message
 * and copied to Numero and Descripcion.
 */
using System;
using Newtonsoft.Json;

namespace TorteZa.Core.Models
{

    public class ClientTraceRequest
    {


        /// <summary>
        /// Category values; the constructor's default category is the same text as
        /// APPLICATION_ERROR.
        /// </summary>
        public static string APPLICATION_ERROR = "ApplicationError";
        public static string SERVER_ERROR = "ServerError";

        public string Category { get; set; }
        public string Message { get; set; }
        public string Details { get; set; }
        public string Version { get; set; }
        public string User { get; set; }
        public int Severity { get; set; }
        public int Numero { get; set; }
        public string Descripcion { get; set; }
        [JsonIgnore]
        public Exception ManagedException { get; set; }


        public ClientTraceRequest(Exception e, string version, string user, string category = "ApplicationError", string description = "")
        {
            string message = e.Message;
            // -1 marks that no backend number was found; it stays -1 for any exception that is not
            // exactly a BackendException with a non-null Result.
            int errorBackendNumero = -1;
            string errorBackendDescription = description;

            // Exact type comparison, so subclasses of BackendException take the plain-exception
            // path.
            if (e.GetType() == typeof(BackendException))
            {
                BackendException be = (BackendException)e;
                if (be.Result != null)
                {
                    // For example, Numero 5 and Descripcion "Saldo insuficiente" give
                    // "BackendException (5): Saldo insuficiente".
                    message = $"BackendException ({be.Result.Numero}): {be.Result.Descripcion}";
                    errorBackendNumero = be.Result.Numero;
                    errorBackendDescription = be.Result.Descripcion;
                }
            }
            this.Message = message;
            this.Details = e.StackTrace;
            // Severity is fixed at 3 for every trace built by this constructor.
            this.Severity = 3;
            this.Category = category;
            this.ManagedException = e;
            // Null version or user become empty strings, so neither property is left null.
            this.Version = version != null ? version : "";
            this.User = user != null ? user : "";
            this.Numero = errorBackendNumero;
            this.Descripcion = errorBackendDescription;
        }

        /// <summary>
        /// Leaves every property at its default, with Severity and Numero at 0.
        /// </summary>
        public ClientTraceRequest()
        {

        }

    }
}
