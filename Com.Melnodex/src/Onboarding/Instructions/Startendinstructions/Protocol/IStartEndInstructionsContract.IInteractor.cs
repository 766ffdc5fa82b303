using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol {

	public partial interface IStartEndInstructionsContract {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$Interactor", "", "Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContract/IInteractorInvoker")]
		public partial interface IInteractor : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}
	}
}
