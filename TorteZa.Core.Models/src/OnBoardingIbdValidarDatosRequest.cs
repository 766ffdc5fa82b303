/*
 * Request with Dni, phone and an optional birth date. The response adds Validado, Clalf and an
 * Error made of an integer code plus a message.
 */
using System;

namespace TorteZa.Core.Models
{
    public class OnBoardingIbdValidarDatosRequest
    {
        public string Dni { get; set; }
        public string TelefonoMovil { get; set; }
        public DateTime? FechaNacimiento { get; set; }
    }

    public class OnBoardingIbdValidarDatosResponse : BackendResult
    {
        public bool Validado { get; set; }
        public string Clalf { get; set; }
        public Error Error { get; set; }
    }

    public class Error
    {
        public int Codigo { get; set; }
        public string Mensaje { get; set; }
    }
}
