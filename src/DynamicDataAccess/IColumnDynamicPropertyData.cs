/*
 * Extends a dynamic field's name and type with grid column settings. These cover header text and
 * tooltip, content and header converters, decorations, visibility, and sorting through a nullable
 * sort index and a descending flag. They also cover the format string, filter mode, cell template,
 * width and fixing, alignment given as text, and whether the column chooser lists the column.
 */
using System.Windows.Data;

namespace Sage.PL.App.Interfaces.DynamicDataAccess
{
    public interface IColumnDynamicPropertyData : IDynamicPropertyData
    {
        string HeaderText { get; set; }
        IValueConverter ContentConverter { get; set; }
        IValueConverter HeaderConverter { get; set; }
        GridDecorationDTO[] ColumnDecorations { get; set; }
        bool IsVisible { get; set; }
        string HeaderTooltip { get; set; }
        bool? IncludeInSerachPanel { get; set; }
        int? SortIndex { get; set; }
        bool SortDesc { get; set; }
        string FormatString { get; set; }
        bool UseTextFilterMode { get; set; }
        string ColumnCellTemplate { get; set; }
        bool FixedWidth { get; set; }
        bool FixedColumn { get; set; }
        double? Width { get; set; }
        string HorizontalAlignment { get; set; }
        string SortFieldName { get; set; }
        bool ShowInColumnChooser { get; set; }
    }
}
