/*
 * Verifies AnonymousLink, which wraps any object and forwards link calls to whichever client and
 * server interfaces that object implements. The test doubles record each forwarded call as a
 * string. The tests check that null push data arrives as Add mode, that a client-only object gets
 * no server calls, and that Dispose stops forwarding. They also check that the link's own
 * connection count never drops below zero, and that LinkFilterCriteria treats whitespace as
 * missing.
 */
using System;
using System.Collections.Generic;
using Sage.PL.App.Interfaces.DTO;
using Sage.PL.App.Interfaces.Enums;
using Sage.PL.App.Interfaces.Links;
using Xunit;

namespace Sage.PL.App.Interfaces.Tests
{
    public class LinkTests
    {
        /// <summary>
        /// A window side; records the calls that reach it.
        /// </summary>
        private class Client : ILinkClient
        {
            /// <summary>
            /// Calls are kept in arrival order and asserted as whole sequences.
            /// </summary>
            public readonly List<string> Calls = new List<string>();

            public void Client_SetLink(ILinkClientProxy control) => this.Calls.Add("client set");
            public void Client_CloseLink(bool activateFrame) => this.Calls.Add("client close " + activateFrame);
            public void Client_UseLink(UseLinkData data) => this.Calls.Add("client use " + data.Mode);
            public void Client_SetUseAction(Action<UseLinkData> action) => this.Calls.Add("client action");
        }

        /// <summary>
        /// Server calls go into the same list as client calls, so the order across both sides is
        /// checked too.
        /// </summary>
        private class ClientAndServer : Client, ILinkServer
        {
            public FrameClosingMode Server_ClosingMode { get; set; }
            public bool Server_Connected => false;
            public void Server_SetLink(ILinkServerProxy control) => this.Calls.Add("server set");
            public void Server_CloseLink(bool closeFrame) => this.Calls.Add("server close " + closeFrame);
            public void Server_PushData(UseLinkData data) => this.Calls.Add("server push " + data.Mode);
            public void Server_PushData() => this.Calls.Add("server push");
        }

        /// <summary>
        /// A do-nothing proxy. It serves only as a non-null argument to Server_SetLink, which
        /// raises the connection count where null does not.
        /// </summary>
        private class Proxy : ILinkServerProxy
        {
            public void SetLink(ILinkServer server) { }
            public void UseLink(UseLinkData data) { }
            public void EndLink(bool closing) { }
            public LinkType GetLinkType() => LinkType.Single;
            public LinkFilterCriteria GetFilterCriteria() => null;
            public Guid GetLinkId() => Guid.Empty;
        }

        [Fact]
        public void PushDataOfNull_ReachesTheServerAsAdd()
        {
            var server = new ClientAndServer();
            var link = new AnonymousLink(server);

            // Null reaches the server as data in Add mode, which is recorded as "server push Add".
            link.Server_PushData(null);
            link.Server_PushData(new UseLinkData { Mode = UseLinkMode.Use });

            Assert.Equal(new[] { "server push Add", "server push Use" }, server.Calls);
        }

        [Fact]
        public void Link_ForwardsToTheSidesTheObjectImplements_UntilDisposed()
        {
            var both = new ClientAndServer();
            var client = new Client();
            var toBoth = new AnonymousLink(both);
            var toClient = new AnonymousLink(client);

            foreach (var link in new[] { toBoth, toClient })
            {
                link.Client_SetLink(null);
                link.Client_SetUseAction(null);
                // A default-constructed UseLinkData is recorded as mode Use.
                link.Client_UseLink(new UseLinkData());
                link.Client_CloseLink(true);
                link.Server_SetLink(new Proxy());
                link.Server_CloseLink(false);
            }
            // After Dispose, neither the close nor the parameterless push reaches the wrapped
            // object.
            toBoth.Dispose();
            toBoth.Client_CloseLink(true);
            toBoth.Server_PushData();

            var clientCalls = new[] { "client set", "client action", "client use Use", "client close True" };
            Assert.Equal(clientCalls, client.Calls);
            // The dual object gets the four client calls plus the server set and close. The server
            // calls made through toClient are dropped because its target has no server side.
            Assert.Equal(new List<string>(clientCalls) { "server set", "server close False" }, both.Calls);
        }

        [Fact]
        public void ConnectionCount_NeverDropsBelowZero()
        {
            // A plain object proves the count belongs to the link itself.
            var link = new AnonymousLink(new object());

            // Trace: closing at zero stays at zero, and a null link is not counted. Two proxies
            // give a count of 2, one close leaves 1 (still connected), and a second close gives 0.
            link.Server_CloseLink(true);
            link.Server_SetLink(null);
            Assert.False(link.Server_Connected);

            link.Server_SetLink(new Proxy());
            link.Server_SetLink(new Proxy());
            link.Server_CloseLink(true);
            Assert.True(link.Server_Connected);
            link.Server_CloseLink(true);
            Assert.False(link.Server_Connected);
        }

        [Fact]
        public void FilterCriteria_CountWhitespaceAsMissing()
        {
            Assert.True(new LinkFilterCriteria { FilterName = "a", FilterString = "b", SearchText = "c" }.HasFilterCriteria);
            // HasFilterCriteria is false when either FilterName or FilterString is only
            // whitespace, such as a space or a tab.
            Assert.False(new LinkFilterCriteria { FilterName = "a", FilterString = " " }.HasFilterCriteria);
            Assert.False(new LinkFilterCriteria { FilterName = "\t", FilterString = "b" }.HasFilterCriteria);
            Assert.False(new LinkFilterCriteria { SearchText = "  " }.HasSearchText);
            Assert.True(new LinkFilterCriteria { SearchText = "c" }.HasSearchText);
        }
    }
}
