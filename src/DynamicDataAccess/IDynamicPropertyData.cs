/*
 * Pairs a field name with the CLR type the field holds.
 */
using System;

namespace Sage.PL.App.Interfaces.DynamicDataAccess
{
    public interface IDynamicPropertyData
    {
        string FieldName { get; set; }
        Type FieldType { get; set; }
    }
}
