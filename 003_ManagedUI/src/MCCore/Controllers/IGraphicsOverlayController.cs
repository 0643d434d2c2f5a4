namespace MCCore.Controllers
{
    /// <summary>
    /// A controller of an overlay drawn over the graphics window, as its view model is handed it.
    /// The controllers live in MCCore, which references this assembly, so the view models know them
    /// through this contract.
    /// </summary>
    public interface IGraphicsOverlayController
    {
    }
}
