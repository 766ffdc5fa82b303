using System;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Generic app failure, described by its TalvotixGenericError type.
    /// </summary>
    public class TorteZaException : Exception
    {
        public TalvotixGenericError Tipo { get; set; }

        public TorteZaException(TalvotixGenericError tipo)
        {
            this.Tipo = tipo;
        }
    }
}
