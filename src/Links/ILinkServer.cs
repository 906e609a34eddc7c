/*
 * Server side of a link: it receives its proxy, closes with a close-frame flag, has a closing mode
 * and a connection state, and pushes data with or without a payload.
 */
using Sage.PL.App.Interfaces.DTO;
using Sage.PL.App.Interfaces.Enums;

namespace Sage.PL.App.Interfaces.Links
{
    public interface ILinkServer
    {
        void Server_SetLink(ILinkServerProxy control);
        void Server_CloseLink(bool closeFrame);
        
        FrameClosingMode Server_ClosingMode { get; set; }
        bool Server_Connected { get; }
        void Server_PushData(UseLinkData data);

        void Server_PushData();

    }
}
