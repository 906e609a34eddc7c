/*
 * Delegate types matching the link client and server methods: setting each proxy, closing with a
 * flag, using or pushing data, and setting the use action.
 */
using System;
using Sage.PL.App.Interfaces.DTO;

namespace Sage.PL.App.Interfaces.Links
{
    public delegate void SetClientLinkHandler(ILinkClientProxy control);
    public delegate void CloseLinkHandler(bool param);
    public delegate void UseLinkHandler(UseLinkData data);

    public delegate void SetServerLinkHandler(ILinkServerProxy control);
    public delegate void PushLinkDataHandler(UseLinkData data);

    public delegate void SetUseActionHandler(Action<UseLinkData> action);
}
