/*
 * Declares the arguments for the signing step of periodic goal creation: the goal and its
 * operation id.
 */
using System;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Navigation;


namespace TorteZa.Core.ViewModels
{
 	public class CrearMetaAhorroPeriodicoFirmaViewModelArgs : BaseViewModelArgs
	{
		public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }
    }
}
