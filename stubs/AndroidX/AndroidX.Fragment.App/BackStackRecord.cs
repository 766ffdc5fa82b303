// Part of the AndroidX stand-in: a committed transaction, kept on the back stack so that popping it
// undoes its operations.
namespace AndroidX.Fragment.App
{
	internal sealed class BackStackRecord : FragmentTransaction, FragmentManager.IBackStackEntry
	{
		readonly FragmentManager manager;
		readonly List<(Op op, Fragment fragment)> done = new ();

		public BackStackRecord (FragmentManager manager)
		{
			this.manager = manager;
		}

		public int Id { get; set; } = -1;

		public string Name => BackStackName;

		public IEnumerable<Fragment> Removed => done.Where (d => d.op == Op.Remove).Select (d => d.fragment);

		public override int Commit ()
		{
			manager.Commit (this);
			return Id;
		}

		public void Run ()
		{
			foreach (var (op, fragment, containerId, tag) in Ops) {
				switch (op) {
				case Op.Add:
					manager.AddFragment (fragment, containerId, tag);
					done.Add ((Op.Add, fragment));
					break;
				case Op.Replace:
					foreach (var old in manager.Fragments.Where (f => f.Id == containerId && f != fragment).ToArray ()) {
						manager.RemoveFragment (old, AddToBackStackRequested);
						done.Add ((Op.Remove, old));
					}
					manager.AddFragment (fragment, containerId, tag);
					done.Add ((Op.Add, fragment));
					break;
				case Op.Remove:
				// Detach works as a removal here and IsDetached is never set; in AndroidX a
				// detached fragment stays in its manager with only its view destroyed.
				case Op.Detach:
					if (manager.Fragments.Contains (fragment)) {
						manager.RemoveFragment (fragment, AddToBackStackRequested);
						done.Add ((Op.Remove, fragment));
					}
					break;
				case Op.Attach:
					if (!manager.Fragments.Contains (fragment)) {
						manager.AddFragment (fragment, fragment.Id, fragment.Tag);
						done.Add ((Op.Add, fragment));
					}
					break;
				case Op.Hide:
					manager.SetHidden (fragment, true);
					done.Add ((Op.Hide, fragment));
					break;
				case Op.Show:
					manager.SetHidden (fragment, false);
					done.Add ((Op.Show, fragment));
					break;
				}
			}
		}

		/// <summary>Undoes the operations, last first: an added fragment is removed, a removed one added again.</summary>
		public void Undo ()
		{
			for (int i = done.Count - 1; i >= 0; i--) {
				var (op, fragment) = done [i];
				switch (op) {
				case Op.Add:
					manager.RemoveFragment (fragment);
					break;
				case Op.Remove:
					manager.AddFragment (fragment, fragment.Id, fragment.Tag);
					break;
				case Op.Hide:
					manager.SetHidden (fragment, false);
					break;
				case Op.Show:
					manager.SetHidden (fragment, true);
					break;
				}
			}
		}
	}
}
