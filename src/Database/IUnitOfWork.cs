/*
 * Unit of work contract with one save operation and one clear operation.
 */
namespace Sage.PL.App.Interfaces.Database
{
    public interface IUnitOfWork
    {
        void SaveChanges();
        void Clear();
    }
}
