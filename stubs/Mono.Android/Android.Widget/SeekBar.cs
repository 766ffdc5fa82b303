// Stand-in for Android.Widget.SeekBar (Mono.Android): a progress the user drags; a change raises
// ProgressChanged (fromUser where the host or a test drags it, UserSetProgress).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/SeekBar", DoNotGenerateAcw = true)]
	public class SeekBar : AbsSeekBar
	{
		IOnSeekBarChangeListener listener;

		protected SeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public SeekBar (Context context) : base (context) { }

		public SeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public SeekBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;

		public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;

		/// <summary>
		/// The listener and the three events are kept apart here, so both are told of each change.
		/// In Mono.Android the events are carried by a listener of their own, which this call
		/// replaces.
		/// </summary>
		public void SetOnSeekBarChangeListener (IOnSeekBarChangeListener l) => listener = l;

		internal override void SetProgressInternal (int value, bool fromUser)
		{
			var old = Progress;
			base.SetProgressInternal (value, fromUser);
			if (old == Progress)
				return;
			listener?.OnProgressChanged (this, Progress, fromUser);
			ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (this, Progress, fromUser));
		}

		/// <summary>The user drags the thumb to a value: tracking starts, the progress changes, tracking stops.</summary>
		public void UserSetProgress (int value)
		{
			listener?.OnStartTrackingTouch (this);
			StartTrackingTouch?.Invoke (this, new StartTrackingTouchEventArgs (this));
			SetProgressInternal (value, true);
			listener?.OnStopTrackingTouch (this);
			StopTrackingTouch?.Invoke (this, new StopTrackingTouchEventArgs (this));
		}

		public class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs (SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}

		public class StartTrackingTouchEventArgs : EventArgs
		{
			public StartTrackingTouchEventArgs (SeekBar seekBar) { SeekBar = seekBar; }
			public SeekBar SeekBar { get; }
		}

		public class StopTrackingTouchEventArgs : EventArgs
		{
			public StopTrackingTouchEventArgs (SeekBar seekBar) { SeekBar = seekBar; }
			public SeekBar SeekBar { get; }
		}

		[Register ("android/widget/SeekBar$OnSeekBarChangeListener", "", "Android.Widget.SeekBar/IOnSeekBarChangeListenerInvoker")]
		public interface IOnSeekBarChangeListener : IJavaObject
		{
			void OnProgressChanged (SeekBar seekBar, int progress, bool fromUser);
			void OnStartTrackingTouch (SeekBar seekBar);
			void OnStopTrackingTouch (SeekBar seekBar);
		}
	}
}
