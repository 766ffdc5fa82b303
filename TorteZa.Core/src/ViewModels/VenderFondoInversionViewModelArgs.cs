/*
 * Holds the account and fund identifiers, as plain settable strings, passed as view-model
 * arguments.
 */
using System;

namespace TorteZa.Core.ViewModels
{
	public class VenderFondoInversionViewModelArgs : BaseViewModelArgs
	{
		public VenderFondoInversionViewModelArgs()
		{
		}

        public String CuentaNumber { get; set; }

        public String FondoNumber { get; set; }
    }
}
