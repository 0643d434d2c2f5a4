namespace BridaNix.ViewModels
{
	/// <summary>
	/// The value of an EditableAutoCursorPositionViewModel. The positions are the host's, handed over
	/// as numbers; no code here names one.
	/// </summary>
	public enum AutoCursorPosition
	{
	}
}
