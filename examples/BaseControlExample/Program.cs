/*
 * Builds and runs one WPF window holding a NumericUpDown with a TextBox as its buddy control, a
 * text line that reports each value change, and an image check item. The controls are configured
 * first, then nested in stack panels, and the window starts the application's message loop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BelneLia.GALTANEX.Components.BaseControl;

namespace BaseControlExample
{
    /// <summary>
    /// Opens one window with a NumericUpDown and its buddy TextBox, and an ImageCheckBox.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Entry point
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application application = new Application();

            TextBox valueBox = new TextBox();
            valueBox.Width = 80;
            NumericUpDown numericUpDown = new NumericUpDown();
            numericUpDown.Width = 20;
            numericUpDown.Minimum = -5m;
            numericUpDown.Maximum = 5m;
            numericUpDown.DecimalPlaces = 1;
            numericUpDown.Increment = 0.5m;
            numericUpDown.BuddyControl = valueBox;
            // Set after the -5 to 5 range and before the ValueChanged handler is attached, so any
            // change raised by this assignment is not shown in changeText.
            numericUpDown.NumericValue = 1m;

            TextBlock changeText = new TextBlock();
            numericUpDown.ValueChanged += (sender, e) =>
            {
                // Writes the previous and new value around an arrow on every change.
                changeText.Text = string.Format("{0} -> {1}", e.OldValue, e.NewValue);
            };

            StackPanel valuePanel = new StackPanel();
            valuePanel.Orientation = Orientation.Horizontal;
            valuePanel.Children.Add(valueBox);
            valuePanel.Children.Add(numericUpDown);

            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(10);
            panel.Children.Add(valuePanel);
            panel.Children.Add(changeText);
            panel.Children.Add(ImageCheckBox.BuildCheckImageItem("Show grid", "pack://application:,,,/placeholder.png"));

            Window window = new Window();
            window.Title = "BaseControl example";
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.Content = panel;
            // Blocks until the window closes, which ends Main.
            application.Run(window);
        }
    }
}
