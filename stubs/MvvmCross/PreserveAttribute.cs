// Stand-in for MvvmCross's PreserveAttribute: keeps a member from the linker (no linker here).
namespace MvvmCross
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }

        public bool Conditional { get; set; }
    }
}
