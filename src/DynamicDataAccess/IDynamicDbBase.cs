/*
 * Disposable handle on a named table in a schema. It gives the key field, parameters, an id filter
 * query, the run-time type, and untyped and object-typed queries over the table.
 */
using System;
using System.Linq;

namespace Sage.PL.App.Interfaces.DynamicDataAccess
{
    public interface IDynamicDbBase :  IDisposable
    {
        string TableName { get; }
        string SchemaName { get; }

        string KeyFieldName { get; set; }

        IQueryable GetIQuerable();

        IQueryable<object> GetDynamicIQuerable();

        Type GetDynamicType();

        string IdsFilterQuery { get; set; }

        object[] Parameters { get; set; }
    }
}
