/*
 * Plain data holders describing a search filter and its fields; there is no logic beyond
 * defaulting the field list.
 */
using System.Collections.Generic;

namespace Sage.PL.App.Interfaces.Navigation
{
    /// <summary>
    /// Represanta filter used in search operations
    /// </summary>
    public class Filter
    {
        public Filter()
        {
            // Only FilterFields starts as an empty list; FilterControlsViewModels and the strings
            // stay null until set.
            FilterFields = new List<FilterField>();
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public List<FilterField> FilterFields { get; set; }
        
        public List<IFilterControlViewModel> FilterControlsViewModels { get; set; }

        public string SerializedFilterVM { get; set; }

        public string EntityType { get; set; }
    }

    public class FilterField
    {
        /// <summary>
        /// Nazwa kolumny
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Etykieta ekranowa
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Every value, including the range bounds, the operator and the type, is held as a string,
        /// so callers must convert them.
        /// </summary>
        public string Value { get; set; }

        public string ValueFrom { get; set; }

        public string ValueTo { get; set; }

        public string SelectedOperator { get; set; }

        public string Type { get; set; }

        public bool IsBasic { get; set; }

        public bool IsDimension { get; set; }
    }
}
