/*
 * Fetches newer PCDF data from the RSAP service (the file of the given date, when it is newer
 * than Version), loads it, and keeps it in the local settings so the next start loads it too.
 * PCDFUpdated then tells the caller how it went.
 */
using System;
using System.Threading.Tasks;
using AlveTix;
using RSAP.RdSAP;
using RSAP.Classes;

namespace RSAP.PCDFData
{
    public partial class PCDF
    {
        public void UpdatePCDF(DateTime fileDate)
        {
            Task.Run(async () =>
            {
                string message;
                try
                {
                    var service = Services.AlveTix.Instance;
                    PCDF_Return returned = await service.ServiceClient.Get_PCDFAsync(Version, fileDate, service.ServiceSecurity);
                    if (returned == null || string.IsNullOrWhiteSpace(returned.PCDFData))
                    {
                        message = returned?.Message ?? "No PCDF update was found.";
                    }
                    else
                    {
                        ResultClass result = SetupPCDF(returned.PCDFData);
                        if (result.Success)
                        {
                            LocalData.Instance.LocalSettings.PCDFData = returned.PCDFData;
                            LocalData.Instance.SaveSettings();
                            message = "PCDF updated to version " + Version + ".";
                        }
                        else
                        {
                            message = result.ErrorMessage.Message;
                        }
                    }
                }
                catch (Exception ex)
                {
                    message = ErrorHandling.Handle(ex).Message;
                }
                PCDFUpdated?.Invoke(message);
            });
        }
    }
}
