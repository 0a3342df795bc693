// Stand-in for Syncfusion's SfImageEditor (Syncfusion.SfImageEditor.XForms), which no registry
// serves: a plain View holding the image; Save() hands the image's bytes to ImageSaving and then
// raises ImageSaved, as the editor does once the user saves (no editing tools run here).
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using Xamarin.Forms;

namespace Syncfusion.SfImageEditor.XForms
{
    public class ImageSavingEventArgs : EventArgs
    {
        public Stream Stream { get; set; }
        public bool Cancel { get; set; }
    }

    public class ImageSavedEventArgs : EventArgs
    {
        public string Location { get; set; }
    }

    public class ToolbarItem
    {
        public string Name { get; set; }
    }

    public class ToolbarSettings
    {
        public ObservableCollection<ToolbarItem> ToolbarItems { get; } = new ObservableCollection<ToolbarItem>
        {
            new ToolbarItem { Name = "Text" }, new ToolbarItem { Name = "Path" }, new ToolbarItem { Name = "Shape" },
            new ToolbarItem { Name = "Transform" }, new ToolbarItem { Name = "Effects" }, new ToolbarItem { Name = "Save" }
        };
    }

    public class SfImageEditor : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(SfImageEditor), null);

        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }

        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();

        public event EventHandler<ImageSavingEventArgs> ImageSaving;
        public event EventHandler<ImageSavedEventArgs> ImageSaved;

        public async void Save()
        {
            var bytes = new MemoryStream();
            if (Source is StreamImageSource streamSource && streamSource.Stream != null)
                using (var s = await streamSource.Stream(CancellationToken.None))
                    s.CopyTo(bytes);
            else if (Source is FileImageSource fileSource)
                using (var s = File.OpenRead(fileSource.File))
                    s.CopyTo(bytes);
            bytes.Position = 0;

            var saving = new ImageSavingEventArgs { Stream = bytes };
            ImageSaving?.Invoke(this, saving);
            if (!saving.Cancel)
                ImageSaved?.Invoke(this, new ImageSavedEventArgs());
        }
    }
}
