/*
 * Shared description panel whose text, image path and visibility are bindable dependency
 * properties. LinkItem hover handlers write all three on the panel held by their ucContent: the
 * panel is shown when the pointer enters an item and hidden when it leaves.
 */
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    public partial class DescriptionUC : UserControl
    {
        private static readonly DependencyProperty DescTextProperty = DependencyProperty.Register("DescText", typeof(string), typeof(DescriptionUC));
        private static readonly DependencyProperty DescImageProperty = DependencyProperty.Register("DescImage",typeof(string), typeof(DescriptionUC));
        /// <summary>
        /// Defaults to Hidden, so the panel stays invisible until a LinkItem is hovered and sets it
        /// to Visible.
        /// </summary>
        private static readonly DependencyProperty DescVisibilityProperty = DependencyProperty.Register("DescVisibility", typeof(System.Windows.Visibility), typeof(DescriptionUC), new PropertyMetadata(System.Windows.Visibility.Hidden));
        bool showDescription = false;

        public DescriptionUC()
        {
            InitializeComponent();
        }

        public bool ShowDescription
        {
            get { return showDescription; }
            set { showDescription = value; }
        }

        public string DescText
        {
            get { return (string)GetValue(DescTextProperty); }
            set { SetValue(DescTextProperty, value); }
        }
        public string DescImage
        {
            get { return (string)GetValue(DescImageProperty); }
            set { SetValue(DescImageProperty, value); }
        }
        

        public Visibility DescVisibility
        {
            get { return (Visibility)GetValue(DescVisibilityProperty); }
            set { SetValue(DescVisibilityProperty, value); }
        }
    }
}
