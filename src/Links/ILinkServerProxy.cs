/*
 * Server-facing link handle: it attaches a server, passes used data, ends the link, and reports
 * its type, filter criteria and id.
 */
using System;
using Sage.PL.App.Interfaces.DTO;
using Sage.PL.App.Interfaces.Enums;

namespace Sage.PL.App.Interfaces.Links
{
    public interface ILinkServerProxy
    {
        void SetLink(ILinkServer server);

        void UseLink(UseLinkData data);
        void EndLink(bool closing);
        LinkType GetLinkType();
        LinkFilterCriteria GetFilterCriteria();
        Guid GetLinkId();
    }
}
