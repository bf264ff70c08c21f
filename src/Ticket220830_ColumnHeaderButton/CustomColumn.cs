/*
 * Defines a grid data column whose header cells use a template parsed at run time from XAML text.
 * The template is a grid with a fixed text label in a stretching first column and a 16-by-16
 * hand-cursor image in an auto-sized second column.
 */
using Telerik.Windows.Controls.GridView;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using Telerik.Windows.Controls;
namespace Ticket220830_ColumnHeaderButton
{
    public class CustomColumn : GridViewDataColumn
    {
        public CustomColumn()
            : base()
        {
            // The style is built once per column instance in the constructor, so every header cell
            // of this column shares the same template.
            this.HeaderCellStyle = GetHeaderStyle();
        }
        public Style GetHeaderStyle()
        {
            string styleString =
            "<Style xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' xmlns:telerikgridview='clr-namespace:Telerik.Windows.Controls.GridView;assembly=Telerik.Windows.Controls.GridView' TargetType='telerikgridview:GridViewHeaderCell'>" +
               "<Setter Property='Template'>" +
               "<Setter.Value>" +
               "<ControlTemplate TargetType='telerikgridview:GridViewHeaderCell'>" +
               "<Grid Margin='2'>" +
               "<Grid.ColumnDefinitions>" +
               "<ColumnDefinition Width='*' />" +
               "<ColumnDefinition Width='Auto' />" +
               "</Grid.ColumnDefinitions>" +
               "<TextBlock Text='Sample' VerticalAlignment='Center' />" +
               "<Image x:Name='ImageCtl' Margin='1,1,1,1' Width='16' Height='16' Stretch='UniformToFill' VerticalAlignment='Center' HorizontalAlignment='Center' Cursor='Hand' Source='gerrard.jpg' Grid.Column='1' />" +
               "</Grid>" +
               "</ControlTemplate>" +
               "</Setter.Value>" +
               "</Setter>" +
            "</Style>"
                ;
            // XamlReader.Load parses the markup, and the as cast yields null if the root element
            // is not a Style.
            return XamlReader.Load(styleString) as Style;
        }
    }
}
