using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BelneLia.GALTANEX.Components.BaseControl
{
    /// <summary>
    /// Interaction logic for NumericUpDown.xaml
    /// </summary>
    public partial class NumericUpDown : UserControl
    {
        private const int DefaultDecimalPlaces = 0;
        private static readonly decimal DefaultMinValue = 0m;
        private static readonly decimal DefaultValue = 0m;
        private static readonly decimal DefaultMaxValue = 100m;
        private static readonly decimal DefaultIncrement = 1m;

        public static readonly DependencyProperty NumericValueProperty =
            DependencyProperty.Register(
                "NumericValue",
                typeof(decimal),
                typeof(NumericUpDown),
                new FrameworkPropertyMetadata(
                    NumericUpDown.DefaultValue,
                    new PropertyChangedCallback(OnValueChanged),
                    new CoerceValueCallback(CoerceValue)));

        private DependencyObject _BuddyControl;

        private int _DecimalPlaces;
        /// <summary>
        /// Value last written to the buddy box. CoerceValue compares the box text with it to tell
        /// whether the user typed a new value.
        /// </summary>
        private decimal oldNumericValue;
        private TextBox textDestinationBox;
        /// <summary>
        /// Set by the buttons and cleared in CoerceValue, so only button steps are clamped and
        /// rounded.
        /// </summary>
        private bool valueFromButton;

        public NumericUpDown()
        {
            InitializeComponent();

            this.Minimum = NumericUpDown.DefaultMinValue;
            this.Maximum = NumericUpDown.DefaultMaxValue;
            this.DecimalPlaces = NumericUpDown.DefaultDecimalPlaces;
            this.Increment = NumericUpDown.DefaultIncrement;

            this.Loaded += NumericUpDown_Loaded;
        }

        /// <summary>
        /// Minimum value for NumericUpDown control.
        /// </summary>
        public decimal Minimum { get; set; }

        /// <summary>
        /// Maximum value for NumericUpDown control.
        /// </summary>
        public decimal Maximum { get; set; }

        /// <summary>
        /// The element that up and down buttons contrl.
        /// </summary>
        public DependencyObject BuddyControl
        {
            get
            {
                return this._BuddyControl;
            }
            set
            {
                this._BuddyControl = value;
                // Searched once here. The TextBox found is the one read and written on every
                // coercion.
                this.textDestinationBox = FindTextBox(this._BuddyControl);
            }
        }

        /// <summary>
        /// Number Decimal Places
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return this._DecimalPlaces;
            }
            set
            {
                // decimal.Round throws for negative places, so negative values become 0.
                if (value < 0)
                {
                    this._DecimalPlaces = 0;
                }
                else
                {
                    this._DecimalPlaces = value;
                }
            }
        }

        /// <summary>
        /// Value to add or substract with each click.
        /// </summary>
        public decimal Increment { get; set; }

        /// <summary>
        /// Coerce Increment to normalized value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on Loaded, so it uses the DecimalPlaces and Increment set before the control
            // loads.
            decimal roundedIncrement = decimal.Round(Increment, DecimalPlaces);
            if (roundedIncrement < Increment)
            {
                // When rounding goes down, the smallest step for the places is used instead. For
                // example, 0.25 at one place rounds to 0.2, which gives 0.1, while 0.26 rounds up
                // to 0.3 and is kept.
                Increment = NumericUpDown.SmallestForDecimalPlaces(DecimalPlaces);
            }
            else
            {
                Increment = roundedIncrement;
            }
        }

        /// <summary>
        /// Find smallest number for DecimalPlaces
        /// </summary>
        /// <param name="decimalPlaces"></param>
        /// <returns></returns>
        private static decimal SmallestForDecimalPlaces(int decimalPlaces)
        {
            // Gives ten to the minus n, e.g. 2 places gives 0.01 and 0 places gives 1.
            decimal unit = 1m;

            for(int i = 0; i < decimalPlaces; i++)
            {
                unit = unit / 10;
            }

            return unit;
        }

        /// <summary>
        /// Increase current numeric variable with click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upButton_Click(object sender, EventArgs e)
        {
            // Saved before the set so that CoerceValue can measure how far the box text moved from
            // the last shown value.
            this.oldNumericValue = NumericValue;
            this.valueFromButton = true;
            NumericValue += Increment;
        }

        /// <summary>
        /// Decrease current numeric variable with click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downButton_Click(object sender, EventArgs e)
        {
            this.oldNumericValue = NumericValue;
            this.valueFromButton = true;
            NumericValue -= Increment;
        }

        /// <summary>
        /// Add a CLR property wrapper
        /// </summary>
        public decimal NumericValue
        {
            get
            {
                return (decimal)GetValue(NumericValueProperty);
            }
            set
            {
                SetValue(NumericValueProperty, value);
            }
        }

        /// <summary>
        /// CoerceValueCallback returns a potentially modified value based on a specific value.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static object CoerceValue(DependencyObject element, object value)
        {
            // Runs on every set of NumericValue, including sets from code, not only from the
            // buttons.
            decimal currentValue = (decimal) value;
            NumericUpDown numeric = (NumericUpDown)element;

            // Check whether the user input a value and modified the old value
            if ( numeric.textDestinationBox != null)
            {
                decimal userValue;
                // Text that does not parse leaves userValue at 0.
                decimal.TryParse(numeric.textDestinationBox.Text, out userValue);
                if ( userValue != numeric.oldNumericValue )
                {
                    // Carries the step over from the typed value. With old 1, typed 3 and a +0.5
                    // step, the result is 3 + 1.5 - 1 = 3.5.
                    currentValue = userValue + currentValue - numeric.oldNumericValue;
                }
            }

            // Apply min, max and decimal places when the value changes because of the up or down buttons
            if ( numeric.valueFromButton)
            {
                // Only button steps are clamped and rounded. Values set from code or typed keep
                // their range and digits.
                currentValue = System.Math.Max(numeric.Minimum, System.Math.Min(numeric.Maximum, currentValue));
                currentValue = decimal.Round(currentValue, numeric.DecimalPlaces);
                numeric.valueFromButton = false;
            }

            // Reset textbox
            if ( numeric.textDestinationBox != null)
            {
                // Written back even when unchanged, so the box shows the coerced value, which
                // becomes the baseline for the next comparison.
                numeric.textDestinationBox.Text = currentValue.ToString();
                numeric.oldNumericValue = currentValue;
            }

            return currentValue;
        }

        /// <summary>
        /// make OnValueChanged callback method drive a routed event.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            NumericUpDown control = (NumericUpDown)obj;
            // The dependency property system calls this only when the effective value changes, so
            // setting an equal value raises no ValueChanged.
            RoutedPropertyChangedEventArgs<decimal> e = new RoutedPropertyChangedEventArgs<decimal>((decimal)args.OldValue, (decimal)args.NewValue, NumericUpDown.ValueChangedEvent);
            control.OnValueChanged(e);
        }

        /// <summary>
        /// Search the TextBox
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private static TextBox FindTextBox(DependencyObject control)
        {
            TextBox textBox = null;

            if (control is TextBox)
            {
                return (TextBox)control;
            }

            // Depth-first over the logical tree. The first TextBox found is returned, or null when
            // there is none.
            foreach(object item in LogicalTreeHelper.GetChildren(control))
            {
                if (item is TextBox)
                {
                    return (TextBox)item;
                }
                else if (item is DependencyObject)
                {
                    textBox = FindTextBox((DependencyObject)item);
                    if ( textBox != null)
                    {
                        break;
                    }
                }
            }

            return textBox;
        }

        #region Value Change Event Handle

        /// <summary>
        /// ValueChangedEvent
        /// </summary>
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<decimal>), typeof(NumericUpDown));

        /// <summary>
        /// Provide CLR accessors for the event
        /// </summary>
        public event RoutedPropertyChangedEventHandler<decimal> ValueChanged
        {
            add { AddHandler(NumericUpDown.ValueChangedEvent, value); }
            remove { RemoveHandler(NumericUpDown.ValueChangedEvent, value); }
        }

        /// <summary>
        /// This method raises the ValueChanged event
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnValueChanged(RoutedPropertyChangedEventArgs<decimal> args)
        {
            RaiseEvent(args);
        }

        #endregion
    }
}
