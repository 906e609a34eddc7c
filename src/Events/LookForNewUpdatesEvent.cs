/*
 * A Prism event carrying a Version payload; it adds no members.
 */
using Microsoft.Practices.Prism.Events;
using System;

namespace Sage.PL.App.Interfaces.Events
{
    public class LookForNewUpdatesEvent : CompositePresentationEvent<Version>
    {
    }
}
