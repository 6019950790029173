/*
 * A content container for ordered lists that holds the number path a ListNumber inside it passes
 * on, so that a nested OrderedList can read it.
 */
using System.Windows;
using System.Windows.Controls;

namespace OrderedList
{
    public class ListItem : ContentControl
    {
        public string ParentNumbers { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ListItem()
        {
            this.DefaultStyleKey = typeof(ListItem);
        }
    }
}
