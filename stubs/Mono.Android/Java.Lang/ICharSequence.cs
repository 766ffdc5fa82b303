// Stand-in for Java.Lang.ICharSequence (Mono.Android): java.lang.CharSequence.
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// Unlike Mono.Android, this interface does not extend IJavaPeerable.
	/// </summary>
	[Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public interface ICharSequence : IJavaObject, IEnumerable<char>
	{
		char CharAt (int index);

		int Length ();

		ICharSequence SubSequenceFormatted (int start, int end);

		string ToString ();
	}
}
