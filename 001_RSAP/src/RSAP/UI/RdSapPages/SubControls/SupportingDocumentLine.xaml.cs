/*
 * Shows one supporting document's file name as a line of text, built from the document passed to
 * the constructor.
 */
using System;
using System.CodeDom.Compiler;
using RSAP.Classes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportingDocumentLine : ContentView
    {
        private SupportingDoc SupDocument;

        public SupportingDocumentLine(SupportingDoc doc)
        {
            InitializeComponent();

            BindingContext = this;

            SupDocument = doc;
            LblFile.Text = $"{FullFileName}";
            OnPropertyChanged(nameof(FullFileName));
        }

        /// <summary>
        /// Joins name and extension as they are, so "survey" and ".pdf" give "survey.pdf"; no
        /// separator is added.
        /// </summary>
        public string FullFileName => SupDocument.FileName + SupDocument.FileExtension;

        private void OpenButton_Clicked(object sender, EventArgs e)
        {
            var req = new OpenFileRequest();
        }
    }
}
