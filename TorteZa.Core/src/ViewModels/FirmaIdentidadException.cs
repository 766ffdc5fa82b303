/*
 * Exception that carries a failed signature-finalization operation, using the operation's
 * ErrorText as its message so callers can inspect the whole operation object.
 */
using System;
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.ViewModels
{
    [Serializable]
    public class FirmaIdentidadException : Exception
    {
        public OperacionFirmaFinalizar OperacionFirmaFinalizar { get; }
        /// <summary>
        /// The message is read from the argument, so passing a null operation throws
        /// NullReferenceException here.
        /// </summary>
        public FirmaIdentidadException(OperacionFirmaFinalizar operacionFirmaFinalizar) : base(operacionFirmaFinalizar.ErrorText)
        {
            OperacionFirmaFinalizar = operacionFirmaFinalizar;
        }

        /// <summary>
        /// Also keeps the underlying exception as InnerException.
        /// </summary>
        public FirmaIdentidadException(OperacionFirmaFinalizar operacionFirmaFinalizar, Exception ex) : base(operacionFirmaFinalizar.ErrorText, ex)
        {
            OperacionFirmaFinalizar = operacionFirmaFinalizar;
        }

        protected FirmaIdentidadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {

        }
    }
}
