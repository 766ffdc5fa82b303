/*
 * Looks up contracts for password recovery from user, card PIN and an optional birthday date.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetContratosRecuperarPasswordRequest
    {
        public string Usuario { get; set; }
        public string PinTarjeta { get; set; }
        public DateTime? FechaCumpleanios { get; set; }
    }
}
