namespace Sage.PL.App.Interfaces.Events
{
    /// <summary>
    /// Event payload that carries the object it came from.
    /// </summary>
    public class SimpleEvent
    {
        public SimpleEvent(object source)
        {
            this.Source = source;
        }

        public object Source { get; }
    }
}
