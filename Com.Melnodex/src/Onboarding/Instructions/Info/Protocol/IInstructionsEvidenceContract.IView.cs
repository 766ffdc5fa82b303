using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Instructions.Info.Protocol {

	public partial interface IInstructionsEvidenceContract {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$View", "", "Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IViewInvoker")]
		public partial interface IView : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}
	}
}
