/*
 * Publishes one record's change for a table, by id and operation.
 */
namespace Sage.PL.App.Interfaces.BasUpdate
{
    public interface IBasUpdateLegacyService
    {
        void Publish(string table, int recordId, OperationType operation);
    }
}
