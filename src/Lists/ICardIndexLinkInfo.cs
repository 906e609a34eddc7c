/*
 * Declares one method that returns the LinkFilterCriteria for a list.
 */
#region Using


#endregion

namespace Sage.PL.App.Interfaces.Lists
{
    public interface ICardIndexLinkInfo
    {
        #region Methods

        LinkFilterCriteria GetLinkFilterCriteria();

        #endregion
    }
}
