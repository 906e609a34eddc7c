namespace Sage.PL.App.Interfaces.Services
{
    /// <summary>
    /// Callback wywoływany w przypadku skonfigurowania obiektu do rejsjstracji w <see cref="EventPubSubManager"/>
    /// Używa się go do zainicjowania terenicznych modułów 
    /// </summary>
    public delegate void SignalManagerReady(EventPubSubManager signalManager);
}
