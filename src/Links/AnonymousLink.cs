using Sage.PL.App.Interfaces.DTO;
using Sage.PL.App.Interfaces.Enums;
using System;

namespace Sage.PL.App.Interfaces.Links
{
    /// <summary>
    /// Klasa opakowuje podłączenie dla strony i/lub kontrolek.
    /// Usprawnia zarządzanie zasobami gdy strony/kontrolki pojawiają się dynamicznie.
    /// Sprzątanie zasobów linka odbywa się wewnętrznie w formularzu.
    /// </summary>
    public sealed class AnonymousLink : ILinkClient, ILinkServer, IDisposable
    {
        #region ILinkClient
        /// <summary>
        /// Private events let one link forward calls to a single object that may act as client,
        /// server or both.
        /// </summary>
        private event CloseLinkHandler client_CloseLink;
        private event SetClientLinkHandler client_SetLink;
        private event SetUseActionHandler client_SetUseAction;
        private event UseLinkHandler client_UseLink;

        /// <summary>
        /// Prosi o zakończenie realizacji linka po stronie klienta.
        /// </summary>
        /// <param name="activateFrame">Prośba o aktywację strony formularza</param>
        public void Client_CloseLink(bool activateFrame)
        {
            client_CloseLink?.Invoke(activateFrame);
        }

        /// <summary>
        /// Ustawia obiekt link drugiej strony
        /// </summary>
        /// <param name="control">Obiekt kontrolki/strony żądającej drugiej strony</param>
        public void Client_SetLink(ILinkClientProxy control)
        {
            client_SetLink?.Invoke(control);
        }

        /// <summary>
        /// Określa rodzaj akcji wykonywanej w ramach wywołania linka
        /// </summary>
        /// <param name="action"></param>
        public void Client_SetUseAction(Action<UseLinkData> action)
        {
            client_SetUseAction?.Invoke(action);
        }

        /// <summary>
        /// Wywołanie linka wskazanego przez UseAction
        /// </summary>
        /// <param name="data">Paczka danych ewentualnie określających wywołanie</param>
        public void Client_UseLink(UseLinkData data)
        {
            client_UseLink?.Invoke(data);
        }
        #endregion

        #region ILinkServer
        private event SetServerLinkHandler server_SetLink;
        private event CloseLinkHandler server_CloseLink;
        private event PushLinkDataHandler server_PushData;

        /// <summary>
        /// Counts SetLink calls minus CloseLink calls, so a page or control created dynamically is
        /// known to be closed once the count drops back to zero.
        /// </summary>
        public bool Server_Connected => 0 < serverConnections;
        public FrameClosingMode Server_ClosingMode { get; set; } = FrameClosingMode.Close; // Jak używa klient (IAppBar)



        /// <summary>
        /// Ustawia obiekt link drugiej strony
        /// </summary>
        /// <param name="control">Obiekt kontrolki/strony żądającej drugiej strony</param>
        public void Server_SetLink(ILinkServerProxy control)
        {
            // A null proxy neither counts as a connection nor reaches the handler.
            if (control != null)
            {
                serverConnections++;
                server_SetLink?.Invoke(control);
            }
        }

        /// <summary>
        /// Prośba strony podłączonej poprzez link do zakończenia operacji po stronie serwera
        /// </summary>
        /// <param name="closeFrame">Prośba o zamknięcie strony formularza</param>
        public void Server_CloseLink(bool closeFrame)
        {
            // The count never goes below zero, so an extra close does no harm, but the close
            // handler still runs.
            if (0 < serverConnections) serverConnections--;

            server_CloseLink?.Invoke(closeFrame);
        }

        /// <summary>
        /// Przekazuje dane przez linka 
        /// </summary>
        /// <param name="data">Paczka danych</param>
        public void Server_PushData(UseLinkData data)
        {
            if (data != null)
            {
                server_PushData?.Invoke(data);
            }
            else
                Server_PushData();
        }

        /// <summary>
        /// Prośba o wykonanie domyślnej operacji akceptacji połączenia przez link
        /// </summary>
        public void Server_PushData()
        {
            server_PushData?.Invoke(new UseLinkData() { Mode = UseLinkMode.Add});
        }
        #endregion

        private int serverConnections = 0; // Use to track closing of dynamically generated controls
        /// <summary>
        /// The same object may implement both interfaces; then both event groups are wired.
        /// </summary>
        public AnonymousLink(object obj) // Ctor used on both sides !!!
        {
            if (obj is ILinkClient client)
            {
                client_CloseLink += client.Client_CloseLink;
                client_SetLink += client.Client_SetLink;
                client_SetUseAction += client.Client_SetUseAction;
                client_UseLink += client.Client_UseLink;
            }

            if (obj is ILinkServer server)
            {
                server_SetLink += server.Server_SetLink;
                server_CloseLink += server.Server_CloseLink;
                server_PushData += server.Server_PushData;
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Clearing the events drops the references to the wrapped object, so it can be collected
        /// while the link itself is still held.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    client_CloseLink = null;
                    client_SetLink = null;
                    client_SetUseAction = null;
                    client_UseLink = null;

                    server_SetLink = null;
                    server_CloseLink = null;
                    server_PushData = null;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

}
