using GalroLin.Shared.Events;

namespace ToxicProducts
{
    /// <summary>
    /// This app's own events, reported as EventId values beyond the shared ones.
    /// </summary>
    public enum Events
    {
        Buy = 1000,
    }
}
