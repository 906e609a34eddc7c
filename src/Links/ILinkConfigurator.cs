/*
 * Sets up a link between a client object and a server, together with a use action.
 */
using System;
using Sage.PL.App.Interfaces.DTO;

namespace Sage.PL.App.Interfaces.Links
{
    public interface ILinkConfigurator
    {
        void SetupLink(object client, ILinkServer server, string baseName, int nType, Action<UseLinkData> action);
    }
}
