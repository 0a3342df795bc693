/*
 * Downloads the resource at a URL and copies it in full into a new in-memory stream, which is
 * returned. The call blocks until the download finishes.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace RSAP.Classes
{
    public class Downloader
    {
        public static MemoryStream DownloadPdfStream(string URL, string documentName)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                Task<System.IO.Stream> stream = httpClient.GetStreamAsync(URL);
                using (Stream myStream = stream.Result)
                {
                    MemoryStream finalStream = new MemoryStream();
                    CopyStream(myStream, finalStream);
                    finalStream.Position = 0;
                    return finalStream;
                }
            }
        }
        private static void CopyStream(Stream input, Stream output)
        {
            // Copies in 16 KB chunks until Read returns 0. Only bytesRead bytes are written, so a
            // short last chunk adds no stale bytes.
            byte[] buffer = new byte[16 * 1024];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }
    }
}
