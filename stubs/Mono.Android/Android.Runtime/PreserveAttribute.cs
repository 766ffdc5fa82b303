// Stand-in for Android.Runtime.PreserveAttribute (Mono.Android): keeps a member from the linker (no linker here).
namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
		public bool Conditional { get; set; }
	}
}
