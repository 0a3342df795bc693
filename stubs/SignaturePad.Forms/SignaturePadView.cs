// Stand-in for SignaturePad.Forms (SignaturePadView), which no registry serves: the view keeps the
// strokes drawn on it (the host adds them), and GetImageStreamAsync draws them with SkiaSharp into
// a real PNG or JPEG image.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    public enum SignatureImageFormat { Png, Jpeg }

    public class SignaturePadView : View
    {
        public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Color.Black);
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(SignaturePadView), 2f);

        private readonly List<Point[]> _strokes = new List<Point[]>();

        public Color StrokeColor { get => (Color)GetValue(StrokeColorProperty); set => SetValue(StrokeColorProperty, value); }
        public float StrokeWidth { get => (float)GetValue(StrokeWidthProperty); set => SetValue(StrokeWidthProperty, value); }

        public IEnumerable<IEnumerable<Point>> Strokes
        {
            get => _strokes.ToArray();
            set
            {
                _strokes.Clear();
                if (value != null)
                    _strokes.AddRange(value.Select(s => s.ToArray()).Where(s => s.Length > 0));
            }
        }

        public IEnumerable<Point> Points => _strokes.SelectMany(s => s).ToArray();

        public bool IsBlank => _strokes.Count == 0;

        public void Clear()
        {
            _strokes.Clear();
        }

        public Task<Stream> GetImageStreamAsync(SignatureImageFormat format)
        {
            if (IsBlank)
                return Task.FromResult<Stream>(null);

            var pad = StrokeWidth;
            var points = Points.ToArray();
            var left = points.Min(p => p.X) - pad;
            var top = points.Min(p => p.Y) - pad;
            var width = (int)Math.Ceiling(points.Max(p => p.X) - left + pad);
            var height = (int)Math.Ceiling(points.Max(p => p.Y) - top + pad);

            var fill = BackgroundColor == Color.Default
                ? (format == SignatureImageFormat.Png ? SKColors.Transparent : SKColors.White)
                : ToSk(BackgroundColor);
            using (var surface = SKSurface.Create(new SKImageInfo(Math.Max(width, 1), Math.Max(height, 1))))
            using (var paint = new SKPaint { Color = ToSk(StrokeColor), StrokeWidth = StrokeWidth, Style = SKPaintStyle.Stroke, IsAntialias = true, StrokeCap = SKStrokeCap.Round, StrokeJoin = SKStrokeJoin.Round })
            {
                surface.Canvas.Clear(fill);
                foreach (var stroke in _strokes)
                {
                    using (var path = new SKPath())
                    {
                        path.MoveTo((float)(stroke[0].X - left), (float)(stroke[0].Y - top));
                        foreach (var p in stroke.Skip(1))
                            path.LineTo((float)(p.X - left), (float)(p.Y - top));
                        if (stroke.Length == 1)
                            path.LineTo((float)(stroke[0].X - left), (float)(stroke[0].Y - top));
                        surface.Canvas.DrawPath(path, paint);
                    }
                }

                using (var image = surface.Snapshot())
                using (var data = image.Encode(format == SignatureImageFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, 100))
                {
                    var stream = new MemoryStream();
                    data.SaveTo(stream);
                    stream.Position = 0;
                    return Task.FromResult<Stream>(stream);
                }
            }
        }

        private static SKColor ToSk(Color c)
        {
            return new SKColor((byte)(c.R * 255), (byte)(c.G * 255), (byte)(c.B * 255), (byte)(c.A * 255));
        }
    }
}
