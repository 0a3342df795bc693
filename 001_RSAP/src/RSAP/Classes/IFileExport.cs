/*
 * Exports raw bytes either as XML or under a given file extension.
 */
using System.Threading.Tasks;

namespace RSAP.Classes
{
    public interface IFileExport
    {
        Task<ResultClass> ExportXML(byte[] fileData);
        Task<ResultClass> ExportFile(byte[] fileData, string ext);
    }
}
