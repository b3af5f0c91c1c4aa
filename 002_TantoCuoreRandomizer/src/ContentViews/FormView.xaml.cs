/*
 * Xamarin.Forms form view built from compiled XAML, offering hosts a FormViewModel callback and
 * two events they can subscribe to.
 */
using System;
using TantoCuoreRandomizer.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TantoCuoreRandomizer.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormView : ContentView
    {
        public delegate void OnBuildTownDelegate(FormViewModel model);
        /// <summary>
        /// Because this is a settable property, assigning it replaces any earlier handler.
        /// </summary>
        public OnBuildTownDelegate OnBuildTownClicked { get; set; }

        public event EventHandler IncludeMaidsEvent;

        public event EventHandler ExcludeMaidsEvent;

        public FormView()
        {
            // Loads the XAML layout, so it must run before named elements are used.
            InitializeComponent();
        }

        private void buildTownClicked(object sender, EventArgs e)
        {

        }
    }
}
