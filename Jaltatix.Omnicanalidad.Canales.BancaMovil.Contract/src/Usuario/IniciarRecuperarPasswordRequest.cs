/*
 * Starts password recovery: the contract lookup's fields plus Contrato, with the birth date
 * nullable.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class IniciarRecuperarPasswordRequest
    {
        public string Usuario { get; set; }
        public string PinTarjeta { get; set; }
        public string Contrato { get; set; }
        public DateTime? FechaNacimiento { get; set; }
    }
}
