// What the Silverlight build generates from Page.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Ticket220830_ColumnHeaderButton
{
    public partial class Page
    {
        internal Grid LayoutRoot;
        internal RadGridView grid;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/Ticket220830_ColumnHeaderButton;component/Page.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.grid = (RadGridView)this.FindName("grid");
        }
    }
}
