/*
 * Holds one grid row's data, a subject, a sender and a size, each kept in a plain field behind a
 * get/set property with no checks or change notification.
 */
using System.Windows;
using System.Windows.Controls;

namespace GridViewColumnSortState
{
    public class Message
    {
        private string subject;
        private string sender;
        private int size;

        public string Subject
        {
            get { return this.subject; }
            set { this.subject = value; }
        }

        public string Sender
        {
            get { return this.sender; }
            set { this.sender = value; }
        }

        public int Size
        {
            get { return this.size; }
            set { this.size = value; }
        }
    }
}
