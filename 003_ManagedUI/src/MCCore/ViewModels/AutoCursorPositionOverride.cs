namespace MCCore.ViewModels
{
	/// <summary>
	/// The auto cursor's pre-set position override: whether it holds an axis lock.
	/// </summary>
	public sealed class AutoCursorPositionOverride
	{
		public AutoCursorPositionOverride(bool hasLock)
		{
			this.HasLock = hasLock;
		}

		public bool HasLock { get; }
	}
}
