/*
 * Draws one list marker. On load it climbs its parents to the nearest OrderedList, takes that
 * list's next number, and shows it as styled text, as an image, or as nothing, depending on the
 * list's NumberType. Styling only reaches the ItemText and ItemImg parts that OnApplyTemplate has
 * already fetched; a part that is missing is skipped. The list's prefix joined with this number is
 * kept in ParentNumbers and copied to a ListItem found on the way up, which lets a list nested
 * inside that item carry the path on.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace OrderedList
{
    [TemplatePart(Name = "ItemImg", Type = typeof(System.Windows.Controls.Image))]
    [TemplatePart(Name = "ItemText", Type = typeof(System.Windows.Controls.TextBlock))]
    public class ListNumber : System.Windows.Controls.Control
    {
        Image _itemImg;
        TextBlock _itemText;
        /// <summary>
        /// Stays empty if no OrderedList is found above this marker.
        /// </summary>
        string _parentNumbers = "";
        public string ParentNumbers { get { return _parentNumbers; } }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ListNumber()
        {
            DefaultStyleKey = typeof(ListNumber);
            _parentNumbers = "";
            // Numbering waits for Loaded because only then are the parents walked. Each time
            // Loaded runs, the marker draws another number from the list.
            Loaded += new RoutedEventHandler(ListNumber_Loaded);
        }

        /// <summary>
        /// If the numbers are inseta the ListItems are nested; therefore they will still need 
        /// to inherit the number pattern from the parent OrderedList
        /// </summary>
        private void ListNumber_Loaded(object sender, RoutedEventArgs e)
        {
            // We need to find any inherited parent numbers.
            FrameworkElement fe = this;
            // This is overwritten at each ListItem met while climbing, so it ends up as the
            // ListItem closest to the OrderedList.
            ListItem li = null;
            while (true)
            {
                // The walk follows the logical Parent chain and ends at the root or at a parent
                // that is not a FrameworkElement.
                fe = fe.Parent as FrameworkElement;
                if (fe == null)
                {
                    break;
                }

                if (fe is OrderedList)
                {
                    OrderedList ol = (OrderedList)fe;
                    string numberFormat = ol.NumberFormat;
                    string parentNumbers = ol.ParentNumbers;
                    NumberTypes numberType = ol.NumberType;
                    bool showParentNumbers = ol.ShowParentNumbers;
                    // Each marker uses up one value, so the numbers follow the order in which
                    // markers load. With Start 1 and Increment 2, the first three markers get 1, 3
                    // and 5.
                    int currentNbr = ol.GetNextNbr();
                    // The count is converted first and then placed into the format. For example,
                    // LowerRoman 4 with the format "{0}." gives "iv.". Roman types throw above
                    // 3999 and alphabetic types above 26.
                    string newNbr = string.Format(numberFormat, Utils.ApplyNumberType(currentNbr, numberType));
                    // Appending to the inherited prefix builds paths: the prefix "2." plus "3."
                    // gives "2.3.". This happens for every type, including Image and None.
                    _parentNumbers = parentNumbers + newNbr;

                    // None still uses up a number, but it collapses both the image and the text.
                    if (numberType == NumberTypes.None)
                    {
                        // Hide the number
                        ShowItemImage(true, true);
                    }
                    else if (numberType == NumberTypes.Image)
                    {
                        // Image types show only the bitmap and hide the text.
                        ShowItemImage(true, false);

                        // Set the image and image size
                        if (_itemImg != null)
                        {
                            BitmapImage bmi = new BitmapImage(new Uri(ol.ImageSource, UriKind.RelativeOrAbsolute));
                            _itemImg.Source = bmi;
                            _itemImg.Width = ol.ImageWidth;
                            _itemImg.Height = ol.ImageHeight;
                            _itemImg.Margin = new Thickness(ol.NumberIndent, 0, ol.NumberPostdent, 0);
                        }
                    }
                    else
                    {
                        // Every other type is drawn as text.
                        ShowItemImage(false, false);

                        if (_itemText != null)
                        {
                            // Set the various properties of the number based on the OrderedList properties
                            if (ol.NumberFontFamily != null)
                            {
                                _itemText.FontFamily = new FontFamily(ol.NumberFontFamily);
                            }

                            _itemText.FontStyle = Utils.FontStylesEnumToFontStyle(ol.NumberFontStyle);
                            _itemText.FontWeight = Utils.FontWeightsEnumToFontWeight(ol.NumberFontWeight);

                            // A size of zero means unset, so the template's font size is kept.
                            if (ol.NumberFontSize != 0)
                            {
                                _itemText.FontSize = ol.NumberFontSize;
                            }

                            _itemText.Foreground = ol.NumberForeground;
                            _itemText.Margin = new Thickness(ol.NumberIndent, 0, ol.NumberPostdent, 0);
                            _itemText.TextAlignment = ol.NumberTextAlignment;
                            _itemText.TextDecorations = Utils.TextDecorationsEnumToCollection(ol.NumberTextDecorations);

                            // As with font size, zero keeps the template's width.
                            if (ol.NumberWidth != 0)
                            {
                                _itemText.Width = ol.NumberWidth;
                            }

                            // When ShowParentNumbers is set, the whole inherited path is shown;
                            // otherwise only this level's number.
                            if (showParentNumbers)
                            {
                                _itemText.Text = _parentNumbers;
                            }
                            else
                            {
                                _itemText.Text = newNbr;
                            }
                        }
                    }
                    // Only the nearest OrderedList numbers this marker.
                    break;
                }
                else if (fe is ListItem)
                {
                    li = (ListItem)fe;
                }
            }

            // The ListItem stores the path so that an OrderedList nested in it takes the path as
            // its prefix when it loads.
            if (li != null)
            {
                // Pass on the ParentNumbers to the ListItem, so they can be inherited
                li.ParentNumbers = _parentNumbers;
            }
        }

        /// <summary>
        /// This method applies the existing ControlTemplate to the control, retrieving the Image and TextBlock controls
        /// </summary>
        public override void OnApplyTemplate()
        {
            // A missing part leaves its field null and is skipped later. A part of the wrong type
            // makes the direct cast throw.
            _itemText = (System.Windows.Controls.TextBlock)GetTemplateChild("ItemText");
            _itemImg = (System.Windows.Controls.Image)GetTemplateChild("ItemImg");
        }

        /// <summary>
        /// Shows or hides the Image or Text item
        /// </summary>
        private void ShowItemImage(bool showImage, bool showNothing)
        {
            // Show or hide the Image or Text item
            if (_itemImg != null)
            {
                // When showNothing is set, both parts are collapsed; otherwise exactly one of the
                // image or the text is visible.
                _itemImg.Visibility = !showImage || showNothing ? Visibility.Collapsed : Visibility.Visible;
            }
            if (_itemText != null)
            {
                _itemText.Visibility = showImage || showNothing ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
