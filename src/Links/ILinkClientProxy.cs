/*
 * Client-facing link handle that reports its type and id and ends the link.
 */
using System;
using Sage.PL.App.Interfaces.Enums;

namespace Sage.PL.App.Interfaces.Links
{
    public interface ILinkClientProxy
    {
        void EndLink(bool closing);
        LinkType GetLinkType();
        Guid GetLinkId();
    }
}
