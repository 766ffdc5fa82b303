/*
 * Exception carrying a ConnStatus value in Code; its base message is left at the default.
 */
using System;

namespace TorteZa.Core.Models
{
    public class ConnTalvotixException : Exception
    {
        public ConnStatus Code { get; set; }

        public ConnTalvotixException(ConnStatus code)
        {
            this.Code = code;
        }
    }
}
