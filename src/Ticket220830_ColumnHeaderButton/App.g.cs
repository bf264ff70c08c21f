// What the Silverlight build generates from App.xaml.
using System;
using System.Windows;

namespace Ticket220830_ColumnHeaderButton
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/Ticket220830_ColumnHeaderButton;component/App.xaml", UriKind.Relative));
        }
    }
}
