/*
 * Stand-in for the main survey service (Melnemex_Services.svc): sign-in against the users file
 * (MD5 passwords), news from the news file, and surveys, notes, cancelled recommendations, images
 * and files kept in the data folder, PCDF updates from its pcdf.dat. Survey notes are rendered as a
 * plain PDF under Documents/Rsap, served as /Rsap/.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using RSAP.RdSAP;

namespace RSAP.StubServices
{
    [ServiceContract(Name = "Melnemex_Services", Namespace = "http://tempuri.org/")]
    public interface IMelnemexServices
    {
        [OperationContract] LogonClass Logon(string Version, string OSVersion, SecurityData SecurityData);
        [OperationContract] Permissions Get_UserPermissions(int UserID, int CompanyID, SecurityData SecurityData);
        [OperationContract] bool Change_Password(int UserID, string NewPassword, SecurityData SecurityData);
        [OperationContract] ObservableCollection<RdSAPNews> Get_News(SecurityData SecurityData);
        [OperationContract] UploadResult Upload_Survey(Survey_Class Survey, SecurityData SecurityData);
        [OperationContract] UploadResult Upload_Survey_Notes(Survey_Class Survey, string Notes, SecurityData SecurityData);
        [OperationContract] Survey_Class Get_Survey_Details(string RDSAPID, SecurityData SecurityData);
        [OperationContract] LoadReturn Get_Survey_Details_Notes(string RDSAPID, SecurityData SecurityData);
        [OperationContract] UploadResult Cancel_RecommendationList(int RdSAPID, ObservableCollection<string> Recommendation, SecurityData SecurityData);
        [OperationContract] UploadResult Reset_Recommendations(int RdSAPID, SecurityData SecurityData);
        [OperationContract] string Create_Survey_ReportBySurvey(Survey_Class Survey, int AssessorID, bool Show_Images, SecurityData SecurityData);
        [OperationContract] string Get_OSA_Details(SecurityData SecurityData);
        [OperationContract] ObservableCollection<UserSurveys_Item> GetUser_Surveys_Search(int UserID, string SearchText, int Page, SecurityData SecurityData);
        [OperationContract] ImageItem UploadImage(ImageItem ImageData, SecurityData SecurityData);
        [OperationContract] ImageItem DownloadImage(ImageItem ImageData, SecurityData securityData);
        [OperationContract] ImageItem DeleteImage(ImageItem ImageData, SecurityData securityData);
        [OperationContract] ObservableCollection<ImageItem> GetImageList(int rdsapid, SecurityData securityData);
        [OperationContract] FileItem UploadFile(FileItem FileData, SecurityData SecurityData);
        [OperationContract] FileItem DownloadFile(FileItem FileData, SecurityData securityData);
        [OperationContract] ObservableCollection<FileItem> GetFileList(int rdsapid, SecurityData securityData);
        [OperationContract] ErrorReturn GetError(SecurityData securityData);
        [OperationContract] PCDF_Return Get_PCDF(string CurrentVersion, DateTime FileDate, SecurityData SecurityData);
    }

    public class MelnemexServices : IMelnemexServices
    {
        const int PageSize = 20;
        static readonly string[] SurveyTypes = { "EPC", "EPR", "LRA", "RAR", "RCVSR" };
        readonly Store store;
        readonly IHttpContextAccessor http;

        public MelnemexServices(Store store, IHttpContextAccessor http) { this.store = store; this.http = http; }

        // The signed-in user, or a fault the client sees as e.Error.
        User Auth(SecurityData s) => store.FindUser(s) ?? throw new FaultException("Invalid username or password");

        public LogonClass Logon(string Version, string OSVersion, SecurityData SecurityData)
        {
            var u = store.FindUser(SecurityData);
            if (u == null) return new LogonClass { Success = false, ErrorMessage = "Invalid username or password" };
            return new LogonClass { Success = true, ID = u.ID, Status = u.Status, Firstname = u.Firstname, Lastname = u.Lastname, MelnemexNumber = u.MelnemexNumber, Guid = u.Guid };
        }

        public Permissions Get_UserPermissions(int UserID, int CompanyID, SecurityData SecurityData) => Auth(SecurityData).Permissions;

        public bool Change_Password(int UserID, string NewPassword, SecurityData SecurityData)
        {
            var u = Auth(SecurityData);
            if (u.ID != UserID || string.IsNullOrWhiteSpace(NewPassword)) return false;
            store.SetPassword(u, NewPassword);
            return true;
        }

        public ObservableCollection<RdSAPNews> Get_News(SecurityData SecurityData)
        {
            Auth(SecurityData);
            return store.News();
        }

        public UploadResult Upload_Survey(Survey_Class Survey, SecurityData SecurityData)
        {
            Auth(SecurityData);
            var result = new UploadResult { Success = true };
            if (Survey.General.RdSapID <= 0)
                Survey.General.RdSapID = result.NewSurvey = store.NextSurveyId();
            store.Save(Survey, "Surveys", Survey.General.RdSapID + ".xml");
            return result;
        }

        public UploadResult Upload_Survey_Notes(Survey_Class Survey, string Notes, SecurityData SecurityData)
        {
            Auth(SecurityData);
            File.WriteAllText(store.PathOf("Notes", Survey.General.RdSapID + ".txt"), Notes ?? "");
            return new UploadResult { Success = true };
        }

        public Survey_Class Get_Survey_Details(string RDSAPID, SecurityData SecurityData)
        {
            Auth(SecurityData);
            // Not found: a survey like any other (header and sections the app reads first), with ErrorsFound set.
            return store.Load<Survey_Class>("Surveys", RDSAPID + ".xml")
                   ?? new Survey_Class { Info = new Survey_Class.Info_Class(), Age = new Survey_Class.Age_Class(), Extensions = new ObservableCollection<Extension_Class>(),
                       General = new Survey_Class.General_Class { ErrorsFound = "Survey " + RDSAPID + " not found" } };
        }

        public LoadReturn Get_Survey_Details_Notes(string RDSAPID, SecurityData SecurityData)
        {
            var survey = Get_Survey_Details(RDSAPID, SecurityData);
            if (!string.IsNullOrEmpty(survey.General.ErrorsFound)) return new LoadReturn { errorMessage = survey.General.ErrorsFound };
            return new LoadReturn { survey = survey, notes = store.Notes(RDSAPID) };
        }

        public UploadResult Cancel_RecommendationList(int RdSAPID, ObservableCollection<string> Recommendation, SecurityData SecurityData)
        {
            Auth(SecurityData);
            store.Save(Recommendation, "Cancelled", RdSAPID + ".xml");
            return new UploadResult { Success = true };
        }

        public UploadResult Reset_Recommendations(int RdSAPID, SecurityData SecurityData)
        {
            Auth(SecurityData);
            File.Delete(store.PathOf("Cancelled", RdSAPID + ".xml"));
            return new UploadResult { Success = true };
        }

        public string Create_Survey_ReportBySurvey(Survey_Class Survey, int AssessorID, bool Show_Images, SecurityData SecurityData)
        {
            Auth(SecurityData);
            GlobalFontSettings.FontResolver ??= new DejaVuFontResolver();
            var id = Survey.General.RdSapID;
            var doc = new PdfDocument();
            var page = doc.AddPage();
            var gfx = XGraphics.FromPdfPage(page);
            var font = new XFont("DejaVu Sans", 10);
            double y = 40;
            void Line(string text, XFont f = null)
            {
                if (y > page.Height.Point - 40) { page = doc.AddPage(); gfx = XGraphics.FromPdfPage(page); y = 40; }
                gfx.DrawString(text, f ?? font, XBrushes.Black, 40, y);
                y += 16;
            }
            Line("Survey Notes - RdSAP ID " + id, new XFont("DejaVu Sans", 14));
            Line(string.Join(", ", new[] { Survey.General.AddressLine1, Survey.General.AddressLine2, Survey.General.PostCode }.Where(s => !string.IsNullOrWhiteSpace(s))));
            y += 8;
            foreach (var text in store.Notes(id.ToString()).Replace("\r", "").Split('\n')) Line(text);
            if (Show_Images)
                foreach (var image in GetImageList(id, SecurityData).Select(i => DownloadImage(i, SecurityData)))
                {
                    using var picture = XImage.FromStream(new MemoryStream(image.PictureBytes));
                    if (y + 160 > page.Height.Point - 40) { page = doc.AddPage(); gfx = XGraphics.FromPdfPage(page); y = 40; }
                    Line(image.PictureName);
                    gfx.DrawImage(picture, 40, y, 160 * picture.PixelWidth / Math.Max(picture.PixelHeight, 1), 160);
                    y += 170;
                }
            var name = id + "-SurveyNotes.pdf";
            doc.Save(store.PathOf(Path.Combine("Documents", "Rsap"), name));
            var request = http.HttpContext.Request;
            return $"{request.Scheme}://{request.Host}/Rsap/{name}";
        }

        public string Get_OSA_Details(SecurityData SecurityData) => Auth(SecurityData).Username + ":" + Auth(SecurityData).OsaKey;

        public ObservableCollection<UserSurveys_Item> GetUser_Surveys_Search(int UserID, string SearchText, int Page, SecurityData SecurityData)
        {
            Auth(SecurityData);
            var found = store.Surveys()
                .Where(s => s.Info?.UserID == UserID)
                .Select(s => new UserSurveys_Item
                {
                    RDSAPID = s.General.RdSapID.ToString(),
                    Address = string.Join(", ", new[] { s.General.AddressLine1, s.General.AddressLine2, s.General.PostCode }.Where(a => !string.IsNullOrWhiteSpace(a))),
                    CustomerRef1 = s.General.CustomerReference1,
                    AssessorName = (s.Info.Assessor?.AssessorFN + " " + s.Info.Assessor?.AssessorLN).Trim(),
                    STRONumber = s.Info.Assessor?.AssessorNO,
                    InspectionDate = s.General.InspectionDate,
                    RRN = s.General.RRN,
                    SurveyType = s.Info.SurveyType >= 0 && s.Info.SurveyType < SurveyTypes.Length ? SurveyTypes[s.Info.SurveyType] : "",
                    Country = s.General.Country,
                    Lodged = s.Info.Success == 1,
                    LodgedStatus = s.Info.Success == 1 ? "Lodged" : "Not Lodged"
                })
                .Where(i => string.IsNullOrWhiteSpace(SearchText) || new[] { i.RDSAPID, i.Address, i.CustomerRef1, i.RRN }
                    .Any(f => f != null && f.Contains(SearchText.Trim(), StringComparison.OrdinalIgnoreCase)))
                .OrderByDescending(i => int.Parse(i.RDSAPID))
                .Skip(Math.Max(Page - 1, 0) * PageSize).Take(PageSize);
            return new ObservableCollection<UserSurveys_Item>(found);
        }

        public ImageItem UploadImage(ImageItem ImageData, SecurityData SecurityData)
        {
            Auth(SecurityData);
            ImageData.UploadDate = DateTime.Now;
            ImageData.Success = true;
            store.Save(ImageData, Path.Combine("Images", ImageData.RDSAPID.ToString()), ImageData.PictureName + ".xml");
            ImageData.PictureBytes = null;
            return ImageData;
        }

        public ImageItem DownloadImage(ImageItem ImageData, SecurityData securityData)
        {
            Auth(securityData);
            return store.Load<ImageItem>(Path.Combine("Images", ImageData.RDSAPID.ToString()), ImageData.PictureName + ".xml")
                   ?? new ImageItem { RDSAPID = ImageData.RDSAPID, PictureName = ImageData.PictureName, ErrorMessage = "Image not found" };
        }

        public ImageItem DeleteImage(ImageItem ImageData, SecurityData securityData)
        {
            Auth(securityData);
            File.Delete(store.PathOf(Path.Combine("Images", ImageData.RDSAPID.ToString()), ImageData.PictureName + ".xml"));
            ImageData.Success = true;
            return ImageData;
        }

        public ObservableCollection<ImageItem> GetImageList(int rdsapid, SecurityData securityData)
        {
            Auth(securityData);
            return new ObservableCollection<ImageItem>(store.All<ImageItem>(Path.Combine("Images", rdsapid.ToString()))
                .Select(i => { i.PictureBytes = null; return i; }));
        }

        public FileItem UploadFile(FileItem FileData, SecurityData SecurityData)
        {
            Auth(SecurityData);
            FileData.UploadDate = DateTime.Now;
            FileData.Success = true;
            store.Save(FileData, Path.Combine("Files", FileData.RDSAPID.ToString()), FileData.FileName + ".xml");
            FileData.FileBytes = null;
            return FileData;
        }

        public FileItem DownloadFile(FileItem FileData, SecurityData securityData)
        {
            Auth(securityData);
            return store.Load<FileItem>(Path.Combine("Files", FileData.RDSAPID.ToString()), FileData.FileName + ".xml")
                   ?? new FileItem { RDSAPID = FileData.RDSAPID, FileName = FileData.FileName, ErrorMessage = "File not found" };
        }

        public ObservableCollection<FileItem> GetFileList(int rdsapid, SecurityData securityData)
        {
            Auth(securityData);
            return new ObservableCollection<FileItem>(store.All<FileItem>(Path.Combine("Files", rdsapid.ToString()))
                .Select(f => { f.FileBytes = null; return f; }));
        }

        // The data folder's pcdf.dat, when its $Version differs from the caller's. No user check: the
        // app's caller (AlveTix) sends only its transaction id and key, no user.
        public PCDF_Return Get_PCDF(string CurrentVersion, DateTime FileDate, SecurityData SecurityData)
        {
            var path = store.PathOf("", "pcdf.dat");
            if (!File.Exists(path)) return new PCDF_Return { Message = "No PCDF update was found." };
            var lines = File.ReadAllLines(path).Select(l => l.Trim()).ToList();
            var version = lines.ElementAtOrDefault(lines.IndexOf("$Version") + 2);
            if (lines.IndexOf("$Version") < 0 || version == CurrentVersion) return new PCDF_Return { Message = "PCDF is up to date." };
            return new PCDF_Return { PCDFData = File.ReadAllText(path) };
        }

        public ErrorReturn GetError(SecurityData securityData) => new ErrorReturn { ErrorMessage = store.FindUser(securityData) == null ? "Invalid username or password" : "" };
    }

    // PDFsharp finds no system fonts on Linux: every face is DejaVu Sans (Debian fonts-dejavu-core).
    class DejaVuFontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo("DejaVuSans");
        public byte[] GetFont(string faceName) => File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf");
    }
}
