/*
 * Turns an image name set in XAML into the path each platform expects. Android gets the bare name,
 * iOS adds .png, and UWP adds an Images/ prefix and .png, so Logo becomes Images/Logo.png on UWP.
 */
using System;
using Xamarin.Forms.Xaml;

namespace RSAP.Classes
{
    internal class MarkupExtensions : IMarkupExtension<string>
    {
        public string SourceImage { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing name gives null. Any platform other than these three throws.
            if (SourceImage == null)
                return null;

            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case "Android":
                    return string.Concat(SourceImage);
                case "iOS":
                    return string.Concat(SourceImage, ".png");
                case "UWP":
                    return string.Concat("Images/" + SourceImage + ".png");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
