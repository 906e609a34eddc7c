/*
 * Repository contract for data whose class is built at run time. It is initialized either from a
 * class name, schema name, parameters and field descriptions (optionally with a base type and
 * interfaces to implement) or from a grid description. It then exposes the data as an untyped
 * IQueryable, as its dynamic database object, or as a DataTable limited to chosen columns and a
 * where clause and sorted per column, ascending or descending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Sage.PL.App.Interfaces.DynamicDataAccess
{
    public interface IDynamicDataRepository
    {
        string DataClassName { get; set; }

        string DataSchemaName { get; set; }

        object[] Parameters { get; set; }

        void Initialize(
               string dataClassName,
               string dataSchemaName,
               object[] parameters,
               params IDynamicPropertyData[] dynamicPropertiesData);

        void Initialize(GridDescriptionDTO gridDescription);

        void Initialize(
               string dataClassName,
               string dataSchemaName,
               object[] parameters,
               IDynamicPropertyData[] dynamicPropertiesData,
               Type BaseType,
               IEnumerable<Type> ImplementedInterfaces);

        IQueryable GetDataQueryable();

        IDynamicDbBase GetDynamicDb();

        DataTable GetDataTable
                  (string[] columns,
                  string where,
                  string[] columnsToSort,
                  bool[] columnsSortedDescending);
    }
}
