/*
 * A CheckBox whose content is a horizontal panel holding an image and then a label. The label's
 * text follows the Text dependency property through a one-way binding, so setting Text updates
 * what is shown. SetImage loads the picture from a path. BuildCheckImageItem creates a box, sets
 * its Text and then its image in one call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace BelneLia.GALTANEX.Components.BaseControl
{
    public class ImageCheckBox : CheckBox
    {
        public static readonly DependencyProperty TextProperty;
        private readonly StackPanel m_spPanel;
        static ImageCheckBox()
        {
            // Overriding the default style key makes WPF look up a style keyed to ImageCheckBox
            // instead of reusing the CheckBox style.
            ImageCheckBox.DefaultStyleKeyProperty.OverrideMetadata(
               typeof(ImageCheckBox), new FrameworkPropertyMetadata(typeof(ImageCheckBox)));
            FrameworkPropertyMetadata propertyMetadata = new FrameworkPropertyMetadata();
            propertyMetadata.DefaultValue = string.Empty;
            propertyMetadata.AffectsMeasure = true;
            propertyMetadata.AffectsRender = true;
            propertyMetadata.Inherits = true;
            // Default is an empty string, and any change remeasures and rerenders the control.
            ImageCheckBox.TextProperty = DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(ImageCheckBox),
                propertyMetadata);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImageCheckBox()
        {
            // The panel becomes the whole Content, so assigning Content later would drop both the
            // image and the label.
            m_spPanel = new StackPanel();
            m_spPanel.Orientation = Orientation.Horizontal;
            ImageCtrl = new Image();
            ImageCtrl.Margin = new Thickness(1, 1, 1, 1);
            ContentCtrl = new Label();
            ContentCtrl.Margin = new Thickness(1, 1, 1, 1);
            // The fixed 90 by 25 size means longer text is clipped rather than widening the box.
            ContentCtrl.Width = 90;
            ContentCtrl.Height = 25;
            // The source is this control, so the label mirrors Text; one-way means edits to the
            // label never write back.
            Binding binding = new Binding();
            binding.Source = this;
            binding.Mode = BindingMode.OneWay;
            binding.Path = new PropertyPath("Text");
            this.ContentCtrl.SetBinding(ContentProperty, binding);
            m_spPanel.Children.Add(ImageCtrl);
            m_spPanel.Children.Add(ContentCtrl);
            this.Content = m_spPanel;
        }
        public Image ImageCtrl
        {
            get;
            private set;
        }
        public Label ContentCtrl
        {
            get;
            private set;
        }
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }
        /// <summary>
        /// Returns false if building the Uri or the bitmap throws, for example on a null or
        /// malformed path. In that case the previous Source stays in place.
        /// </summary>
        public bool SetImage(string strPath)
        {
            try
            {
                this.ImageCtrl.Source = new BitmapImage(new Uri(strPath, UriKind.RelativeOrAbsolute));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Build Check Image Item
        /// </summary>
        /// <param name="strContent"></param>
        /// <param name="strImgPath"></param>
        /// <returns></returns>
        public static ImageCheckBox BuildCheckImageItem(string strContent, string strImgPath)
        {
            ImageCheckBox newCheckImage = new ImageCheckBox();
            newCheckImage.Text = strContent;
            // The result is ignored, so a bad path gives a box with text but no image.
            newCheckImage.SetImage(strImgPath);

            return newCheckImage;
        }
    }
}
