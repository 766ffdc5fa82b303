using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol {

	public partial interface IStartEndInstructionsContract {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$View", "", "Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContract/IViewInvoker")]
		public partial interface IView : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}
	}
}
