/*
 * Reads and stores grid descriptions keyed by a string name through one get/save pair.
 */
using Sage.PL.App.Interfaces.DynamicDataAccess;

namespace Sage.PL.App.Interfaces.Repositories
{
    public interface IColumnDescriptionNavigator
    {
        GridDescriptionDTO GetDescription(string keyName);
        void SaveDesciption(string keyName, GridDescriptionDTO gridDescription);
    }
}
