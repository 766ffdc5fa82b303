// Stand-in for Android.Content.DialogClickEventArgs (Mono.Android): which button of a dialog was clicked.
namespace Android.Content
{
	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; }
	}
}
