/*
 * Stand-in for the ratings graph service (JSON at /Ratings/api/ratings): draws the energy
 * efficiency rating chart (bands A to G, the current and potential ratings it is sent) with
 * SkiaSharp and answers it as a base64 PNG: {"Success": true, "Data": "..."}.
 */
using SkiaSharp;

namespace RSAP.StubServices
{
    public static class RatingsGraph
    {
        public record ImageRequest(string Country, int CurrentRating, int PotentialRating, string TransactionID, string Encrypt);

        // SAP rating bands: the lowest rating of each band, its letter and colour.
        static readonly (int Min, string Band, SKColor Colour)[] Bands =
        {
            (92, "A", new SKColor(0x00, 0x80, 0x54)), (81, "B", new SKColor(0x19, 0xB4, 0x59)), (69, "C", new SKColor(0x8D, 0xCE, 0x46)),
            (55, "D", new SKColor(0xFF, 0xD5, 0x00)), (39, "E", new SKColor(0xFC, 0xAA, 0x65)), (21, "F", new SKColor(0xEF, 0x82, 0x3E)),
            (1, "G", new SKColor(0xE9, 0x15, 0x3B)),
        };

        public static void Map(WebApplication app) =>
            app.MapPost("/Ratings/api/ratings", (ImageRequest r) =>
                r.CurrentRating < 1 || r.PotentialRating < 1
                    ? new { Success = false, Data = "Ratings must be from 1" }
                    : new { Success = true, Data = Convert.ToBase64String(Draw(r.Country, r.CurrentRating, r.PotentialRating)) });

        public static byte[] Draw(string country, int current, int potential)
        {
            const int width = 500, row = 34, top = 30;
            using var surface = SKSurface.Create(new SKImageInfo(width, top + row * Bands.Length + 10));
            var canvas = surface.Canvas;
            canvas.Clear(SKColors.White);
            using var text = new SKPaint { Color = SKColors.Black, TextSize = 14, IsAntialias = true };
            using var fill = new SKPaint { IsAntialias = true };
            canvas.DrawText(country ?? "", 10, 18, text);
            canvas.DrawText("Current", 330, 18, text);
            canvas.DrawText("Potential", 415, 18, text);
            for (int i = 0; i < Bands.Length; i++)
            {
                var (min, band, colour) = Bands[i];
                float y = top + i * row;
                fill.Color = colour;
                canvas.DrawRect(10, y, 120 + i * 25, row - 4, fill);
                text.Color = SKColors.White;
                canvas.DrawText($"{(i == 0 ? "92+" : $"{min}-{Bands[i - 1].Min - 1}")}  {band}", 16, y + row - 13, text);
                text.Color = SKColors.Black;
                foreach (var (rating, x) in new[] { (current, 330f), (potential, 415f) })
                    if (rating >= min && (i == 0 || rating < Bands[i - 1].Min))
                    {
                        canvas.DrawRect(x, y, 70, row - 4, fill);
                        canvas.DrawText($"{rating} {band}", x + 10, y + row - 13, text);
                    }
            }
            using var image = surface.Snapshot();
            using var png = image.Encode(SKEncodedImageFormat.Png, 100);
            return png.ToArray();
        }
    }
}
