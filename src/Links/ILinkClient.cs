/*
 * Client side of a link: it receives its proxy, closes with an activate-frame flag, receives used
 * data, and accepts the action to run on use.
 */
using System;
using Sage.PL.App.Interfaces.DTO;

namespace Sage.PL.App.Interfaces.Links
{
    public interface ILinkClient
    {
        void Client_SetLink(ILinkClientProxy control);
        void Client_CloseLink(bool activateFrame);
        void Client_UseLink(UseLinkData data);
        void Client_SetUseAction(Action<UseLinkData> action);
    }
}
