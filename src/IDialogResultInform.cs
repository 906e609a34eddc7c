/*
 * Event that hands listeners a nullable bool dialog result.
 */
using System;

namespace Sage.PL.App.Interfaces
{
    public interface IDialogResultInform
    {
        event Action<bool?> DialogResultSet;
    }
}
