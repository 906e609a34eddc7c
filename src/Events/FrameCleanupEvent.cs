namespace Sage.PL.App.Interfaces.Events
{
    /// <summary>
    /// Telegram o zamknięciu karty URF
    /// </summary>
    public class FrameCleanupEvent : SimpleEvent
    {
        /// <summary>
        /// The source is handed on to the SimpleEvent base.
        /// </summary>
        public FrameCleanupEvent(object source): base(source)
        { }
    }
}
