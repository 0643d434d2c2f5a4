using MCCore.UI.PlanesManager;

/// <summary>
/// The factory of a view that waits for its screen (issue 10); it joins Module1.cs's factories.
/// </summary>
internal partial class Module1
{
    internal static PlanesManagerView CreatePlanesManagerView() => CreateView<PlanesManagerView>();
}
