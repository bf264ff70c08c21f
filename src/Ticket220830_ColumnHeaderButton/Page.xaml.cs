/*
 * Fills the grid with three sample messages and appends a custom column bound to each message's
 * subject. When the header row loads, it hooks a click handler onto the image in the first header
 * cell, and that handler shows a message box.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using GridViewColumnSortState;

namespace Ticket220830_ColumnHeaderButton
{
    public partial class Page : UserControl
    {
        public Page()
        {
            InitializeComponent();

            this.grid.ItemsSource = GetMessages();

            CustomColumn column = new CustomColumn();
            column.DataMemberBinding = new Binding("Subject");
            this.grid.Columns.Add(column);

            // Header cells and their template parts exist only once rows load, so the image is
            // looked up from this event rather than in the constructor.
            this.grid.RowLoaded += new System.EventHandler<RowLoadedEventArgs>(this.OnRowLoaded);
        }

        private void OnRowLoaded(object sender, RowLoadedEventArgs e)
        {
            var headerRow = e.Row as GridViewHeaderRow;

            // Data rows also raise this event, and only the header row is handled.
            if (headerRow != null)
            {
                var headerCell = headerRow.Cells[0] as GridViewHeaderCell;
                var image = headerCell.ChildrenOfType<Image>()[0];
                image.MouseLeftButtonDown += new MouseButtonEventHandler(this.OnImageMouseDown);
            }
        }

        private void OnImageMouseDown(object sender, MouseButtonEventArgs e)
        {
            MessageBox.Show("The image was clicked!");
        }

        private IList<Message> GetMessages()
        {
            return new[] { new Message { Sender = "tom@cartoons.example", Subject = "Cats are cool", Size = 100 }, new Message { Sender = "jerry@cartoons.example", Subject = "Mice are cool", Size = 100 }, new Message { Sender = "spike@cartoons.example", Subject = "Dogs are cool", Size = 100 } };
        }
    }
}
