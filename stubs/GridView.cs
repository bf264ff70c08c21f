// A small working replacement for the grid control library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class GridViewDataColumn
    {
        public Binding DataMemberBinding { get; set; }

        public Style HeaderCellStyle { get; set; }
    }

    public class RadGridView : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public List<GridViewDataColumn> Columns { get; } = new List<GridViewDataColumn>();

        public event EventHandler<RowLoadedEventArgs> RowLoaded;

        internal override void Load()
        {
            // A null ItemsSource throws here, unlike the real grid, which shows no rows.
            object[] items = this.ItemsSource.Cast<object>().ToArray();
            foreach (PropertyInfo property in items.Take(1).SelectMany(item => item.GetType().GetProperties()))
            {
                this.Columns.Add(new GridViewDataColumn { DataMemberBinding = new Binding(property.Name) });
            }
            GridViewHeaderRow headerRow = new GridViewHeaderRow();
            foreach (GridViewDataColumn column in this.Columns)
            {
                GridViewHeaderCell cell = new GridViewHeaderCell();
                if (column.HeaderCellStyle != null)
                {
                    cell.Style = column.HeaderCellStyle;
                }
                else
                {
                    cell.Children.Add(new TextBlock { Text = column.DataMemberBinding.Path });
                }
                headerRow.Cells.Add(cell);
            }
            this.AddRow(headerRow);
            foreach (object item in items)
            {
                GridViewRow row = new GridViewRow();
                foreach (GridViewDataColumn column in this.Columns)
                {
                    // A null property value throws here, where the real grid shows an empty cell.
                    row.Children.Add(new GridViewCell { Text = item.GetType().GetProperty(column.DataMemberBinding.Path).GetValue(item).ToString() });
                }
                this.AddRow(row);
            }
            base.Load();
        }

        private void AddRow(FrameworkElement row)
        {
            this.Children.Add(row);
            this.RowLoaded?.Invoke(this, new RowLoadedEventArgs { Row = row });
        }
    }

    public static class ChildrenOfTypeExtensions
    {
        public static IList<T> ChildrenOfType<T>(this FrameworkElement element)
        {
            return element.Descendants().OfType<T>().ToList();
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class RowLoadedEventArgs : EventArgs
    {
        public FrameworkElement Row { get; set; }
    }

    public class GridViewHeaderRow : FrameworkElement
    {
        public List<FrameworkElement> Cells
        {
            get { return this.Children; }
        }
    }

    public class GridViewHeaderCell : FrameworkElement
    {
    }

    public class GridViewRow : FrameworkElement
    {
    }

    public class GridViewCell : TextBlock
    {
    }
}
