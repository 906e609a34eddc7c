/*
 * Link kinds, each given a separate bit value from 1 to 8.
 */
using System;

namespace Sage.PL.App.Interfaces.Enums
{
    public enum LinkType
    {
        Single = 0x0001,
        Multi = 0x0002,
        NoUse = 0x0004,
        Zero = 0x0008
    }
}
