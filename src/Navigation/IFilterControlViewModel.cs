#region Using


#endregion

namespace Sage.PL.App.Interfaces.Navigation
{
    /// <summary>
    /// Typy są zbierane z App.Resources i zawierają Sage.DB
    /// FilterDataType
    /// </summary>
    public interface IFilterControlViewModel
    {
        // Label i Value
        string Label { get; set; }
        /// <summary>
        /// Value is used for single-value operators; ValueFrom and ValueTo for ranges.
        /// </summary>
        string Value { get; set; }
        string ValueFrom { get; set; }
        string ValueTo { get; set; }
        string SelectedOperator { get; set; }
        /// <summary>
        /// symbol def
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Filter data type name, used to choose how values are put into SQL.
        /// </summary>
        string Type { get; set; }
        /// <summary>
        /// Czy filtr jest basic czy custom
        /// </summary>
        bool IsBasic { get; set; }

        /// <summary>
        /// Marks a filter built from a dimension column.
        /// </summary>
        bool IsDimension { get; set; }

        /// <summary>
        /// Buduje klauzule where używając filtra 
        /// </summary>
        string GetWhereQueryCluase();

        /// <summary>
        /// Resets the entered values so the control adds no condition.
        /// </summary>
        void ClearMe();
    }
}
