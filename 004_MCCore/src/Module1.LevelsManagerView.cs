using MCCore.UI.LevelsManager;

/// <summary>
/// The factory of a view that waits for its screen (issue 13); it joins Module1.cs's factories.
/// </summary>
internal partial class Module1
{
    internal static LevelsManagerView CreateLevelsManagerView() => CreateView<LevelsManagerView>();
}
