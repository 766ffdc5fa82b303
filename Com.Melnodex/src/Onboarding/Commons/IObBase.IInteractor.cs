using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons {

	public partial interface IObBase {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/ObBase$Interactor", "", "Com.Melnodex.Onboarding.Commons.IObBase/IInteractorInvoker")]
		public partial interface IInteractor : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}
	}
}
