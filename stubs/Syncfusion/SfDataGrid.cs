// Stand-in for the Syncfusion library: the grid and its columns, handed on to WPF's own DataGrid.
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.UI.Xaml.Grid")]

namespace Syncfusion.UI.Xaml.Grid
{
    public class SfDataGrid : DataGrid
    {
        /// <summary>
        /// Star shares the width among the columns.
        /// </summary>
        public DataGridLengthUnitType ColumnSizer
        {
            get { return this.ColumnWidth.UnitType; }
            set { this.ColumnWidth = new DataGridLength(1, value); }
        }
    }

    public class GridTextColumn : DataGridTextColumn
    {
        public string HeaderText
        {
            get { return this.Header as string; }
            set { this.Header = value; }
        }

        public string MappingName
        {
            get { return (this.Binding as Binding)?.Path.Path; }
            set { this.Binding = new Binding(value); }
        }
    }

    public class GridTemplateColumn : DataGridTemplateColumn
    {
        public string HeaderText
        {
            get { return this.Header as string; }
            set { this.Header = value; }
        }

        public string MappingName { get; set; }
    }
}
