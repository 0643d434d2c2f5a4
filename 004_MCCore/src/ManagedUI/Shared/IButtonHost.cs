namespace ManagedUI.Shared
{
    /// <summary>
    /// A view that hosts function buttons.
    /// </summary>
    public interface IButtonHost
    {
    }
}
