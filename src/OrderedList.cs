/*
 * Declares the ordered-list container and the option enums its markers read. The list keeps its
 * numbering and marker styling in dependency properties, along with a running counter. Each
 * ListNumber inside the list calls GetNextNbr to claim a value, and reads the other settings to
 * style itself. When the list loads, it resets the counter to Start and climbs to the first
 * ListNumber or ListItem above it, copying that element's ParentNumbers as the prefix its markers
 * prepend. Nesting a list in a ListItem with NumberFormat "{0}." therefore gives paths like
 * "1.2.".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OrderedList
{
    /// <summary>
    /// These are the marker kinds. ApplyNumberType returns a fixed character for the bullet kinds
    /// whatever the count is, and turns the count into text for Decimal and the Roman and
    /// alphabetic kinds.
    /// </summary>
    public enum NumberTypes
    {
        Disc,
        BigDisc,
        Circle,
        BigCircle,
        Diamond,
        Lozenge,
        Square,
        BigSquare,
        Decimal,
        Pointer,
        LowerRoman,
        UpperRoman,
        LowerAlpha,
        UpperAlpha,
        /// <summary>
        /// Shows the bitmap from the list's ImageSource instead of text.
        /// </summary>
        Image,
        /// <summary>
        /// Hides the marker but still moves the counter forward.
        /// </summary>
        None,
    }

    /// <summary>
    /// Only no decoration or an underline; TextDecorationsEnumToCollection turns it into the
    /// framework value.
    /// </summary>
    public enum TextDecorationsEnum
    {
        None,
        Underline
    }

    /// <summary>
    /// Each member maps to the FontWeights value with the same name in Utils.
    /// </summary>
    public enum FontWeightsEnum
    {
        Thin,
        ExtraLight,
        Light,
        Normal,
        Medium,
        SemiBold,
        Bold,
        ExtraBold,
        Black,
        ExtraBlack
    }

    /// <summary>
    /// Any value other than Italic falls back to the normal style in Utils.
    /// </summary>
    public enum FontStylesEnum
    {
        Normal,
        Italic
    }

    /// <summary>
    /// The list itself. ListNumber elements inside it find it by walking their parents and ask it
    /// for their numbers.
    /// </summary>
    public class OrderedList : ContentControl
    {
        /// <summary>
        /// All properties are registered without metadata, so they start at their type defaults
        /// until the constructor sets the numbering ones. The double sizes stay 0, and ListNumber
        /// treats 0 as unset for font size and width.
        /// </summary>
        public static readonly DependencyProperty NumberTypeProperty = DependencyProperty.Register("NumberType", typeof(NumberTypes), typeof(OrderedList), null);
        public static readonly DependencyProperty ShowParentNumbersProperty = DependencyProperty.Register("ShowParentNumbers", typeof(bool), typeof(OrderedList), null);
        public static readonly DependencyProperty StartProperty = DependencyProperty.Register("Start", typeof(int), typeof(OrderedList), null);
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(int), typeof(OrderedList), null);
        /// <summary>
        /// A composite format string that receives the converted marker as argument 0.
        /// </summary>
        public static readonly DependencyProperty NumberFormatProperty = DependencyProperty.Register("NumberFormat", typeof(string), typeof(OrderedList), null);
        public static readonly DependencyProperty NumberTextAlignmentProperty = DependencyProperty.Register("NumberTextAlignment", typeof(TextAlignment), typeof(OrderedList), null);
        /// <summary>
        /// Indent and Postdent become the left and right margins of the marker text or image.
        /// </summary>
        public static readonly DependencyProperty NumberIndentProperty = DependencyProperty.Register("NumberIndent", typeof(double), typeof(OrderedList), null);
        public static readonly DependencyProperty NumberPostdentProperty = DependencyProperty.Register("NumberPostdent", typeof(double), typeof(OrderedList), null);
        public static readonly DependencyProperty NumberWidthProperty = DependencyProperty.Register("NumberWidth", typeof(double), typeof(OrderedList), null);
        public static readonly DependencyProperty NumberForegroundProperty = DependencyProperty.Register("NumberForeground", typeof(Brush), typeof(OrderedList), null);
        public static readonly DependencyProperty NumberTextDecorationsProperty = DependencyProperty.Register("NumberTextDecorations", typeof(TextDecorationsEnum), typeof(OrderedList), null);
        public static readonly DependencyProperty NumberFontWeightProperty = DependencyProperty.Register("NumberFontWeight", typeof(FontWeightsEnum), typeof(OrderedList), null);
        public static readonly DependencyProperty NumberFontStyleProperty = DependencyProperty.Register("NumberFontStyle", typeof(FontStylesEnum), typeof(OrderedList), null);
        public static readonly DependencyProperty NumberFontSizeProperty = DependencyProperty.Register("NumberFontSize", typeof(double), typeof(OrderedList), null);
        /// <summary>
        /// A font family name; null keeps the template's font.
        /// </summary>
        public static readonly DependencyProperty NumberFontFamilyProperty = DependencyProperty.Register("NumberFontFamily", typeof(string), typeof(OrderedList), null);
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(OrderedList), null);
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(OrderedList), null);
        /// <summary>
        /// Turned into a Uri that may be relative or absolute.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(string), typeof(OrderedList), null);

        public NumberTypes NumberType { get { return (NumberTypes)GetValue(NumberTypeProperty); } set { SetValue(NumberTypeProperty, value); } }
        public bool ShowParentNumbers { get { return (bool)GetValue(ShowParentNumbersProperty); } set { SetValue(ShowParentNumbersProperty, value); } }
        public int Start { get { return (int)GetValue(StartProperty); } set { SetValue(StartProperty, value); } }
        public int Increment { get { return (int)GetValue(IncrementProperty); } set { SetValue(IncrementProperty, value); } }
        public string NumberFormat { get { return (string)GetValue(NumberFormatProperty); } set { SetValue(NumberFormatProperty, value); } }
        public TextAlignment NumberTextAlignment { get { return (TextAlignment)GetValue(NumberTextAlignmentProperty); } set { SetValue(NumberTextAlignmentProperty, value); } }
        public double NumberIndent { get { return (double)GetValue(NumberIndentProperty); } set { SetValue(NumberIndentProperty, value); } }
        public double NumberPostdent { get { return (double)GetValue(NumberPostdentProperty); } set { SetValue(NumberPostdentProperty, value); } }
        public double NumberWidth { get { return (double)GetValue(NumberWidthProperty); } set { SetValue(NumberWidthProperty, value); } }
        public Brush NumberForeground { get { return (Brush)GetValue(NumberForegroundProperty); } set { SetValue(NumberForegroundProperty, value); } }
        public TextDecorationsEnum NumberTextDecorations { get { return (TextDecorationsEnum)GetValue(NumberTextDecorationsProperty); } set { SetValue(NumberTextDecorationsProperty, value); } }
        public FontWeightsEnum NumberFontWeight { get { return (FontWeightsEnum)GetValue(NumberFontWeightProperty); } set { SetValue(NumberFontWeightProperty, value); } }
        public FontStylesEnum NumberFontStyle { get { return (FontStylesEnum)GetValue(NumberFontStyleProperty); } set { SetValue(NumberFontStyleProperty, value); } }
        public double NumberFontSize { get { return (double)GetValue(NumberFontSizeProperty); } set { SetValue(NumberFontSizeProperty, value); } }
        public string NumberFontFamily { get { return (string)GetValue(NumberFontFamilyProperty); } set { SetValue(NumberFontFamilyProperty, value); } }
        public double ImageWidth { get { return (double)GetValue(ImageWidthProperty); } set { SetValue(ImageWidthProperty, value); } }
        public double ImageHeight { get { return (double)GetValue(ImageHeightProperty); } set { SetValue(ImageHeightProperty, value); } }
        public string ImageSource { get { return (string)GetValue(ImageSourceProperty); } set { SetValue(ImageSourceProperty, value); } }

        /// <summary>
        /// Holds the value that the next GetNextNbr call will return; it is set to Start when the
        /// list loads.
        /// </summary>
        int _currentNbr = -1;
        /// <summary>
        /// The inherited path that markers prepend to their own number; it stays empty for a
        /// top-level list.
        /// </summary>
        string _parentNumbers = "";
        public string ParentNumbers { get { return _parentNumbers; } }

        public OrderedList()
        {
            // Default settings: decimal numbers from 1 in steps of 1, each shown bare and without
            // the parent path.
            NumberType = NumberTypes.Decimal;
            ShowParentNumbers = false;
            Start = 1;
            Increment = 1;
            NumberFormat = "{0}";

            this.DefaultStyleKey = typeof(OrderedList);
            // Resetting the counter and looking up the parent both wait for Loaded, when the
            // Parent chain is in place.
            Loaded += new RoutedEventHandler(OrderedList_Loaded);
        }

        /// <summary>
        /// Returns the next number in the sequence
        /// </summary>
        public int GetNextNbr()
        {
            // Returns the value before stepping it, so Start 5 with Increment -1 gives 5, 4, 3.
            int currentNbr = _currentNbr;
            _currentNbr += Increment;
            return currentNbr;
        }

        private void OrderedList_Loaded(object sender, RoutedEventArgs e)
        {
            // Resetting here restarts the numbering each time the list loads.
            _currentNbr = Start;

            // We need to find any inherited parent numbers.
            FrameworkElement fe = this;
            while (true)
            {
                // Climbs the logical Parent chain and stops at the root without setting a prefix.
                fe = fe.Parent as FrameworkElement;
                if (fe == null)
                {
                    break;
                }

                // The first ListNumber or ListItem above the list decides the prefix. A ListItem
                // only has one once a ListNumber inside it has loaded and passed its path on.
                if (fe is ListNumber)
                {
                    ListNumber ln = (ListNumber)fe;
                    _parentNumbers = ln.ParentNumbers;
                    break;
                }
                else if (fe is ListItem)
                {
                    ListItem li = (ListItem)fe;
                    _parentNumbers = li.ParentNumbers;
                    break;
                }
            }
        }
    }
}
