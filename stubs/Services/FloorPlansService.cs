/*
 * Stand-in for the floor plans service (IFloorPlans, SOAP, at "/" beside the main service): a
 * signed-in user's job for a survey (its LinkID) is kept in the data folder as
 * FloorPlans/<JobID>.xml with its images' files in FloorPlans/<JobID>/; the drawing preferences
 * come from floorplan-preferences.json.
 */
using System.ServiceModel;
using System.Text.Json;
using RSAP.FloorPlansSvc;
using RSAP.RdSAP;
using SoapCore;

namespace RSAP.StubServices
{
    [ServiceContract(Name = "IFloorPlans", Namespace = "http://tempuri.org/")]
    public interface IFloorPlansService
    {
        [OperationContract] ResultBase CreateJob(FloorPlanBaseData myPlanData, List<FloorPlanImageData> planImages, SecurityDetails securityData);
        [OperationContract] ResultBase AddImage(FloorPlanBaseData myPlanData, List<FloorPlanImageData> planImages, SecurityDetails securityData);
        [OperationContract] FloorPlanDataResult GetDetails(FloorPlanBaseData myPlanData, SecurityDetails securityData);
        [OperationContract] ImageResult DownloadImagesByType(FloorPlanBaseData myPlanData, FloorPlanImage.ImageTypes imageType, SecurityDetails securityData);
        [OperationContract] ImageResult DownloadImage(FloorPlanBaseData myPlanData, FloorPlanImage myImageData, SecurityDetails securityData);
        [OperationContract] PreferenceResult GetPreferences(FloorPlanBaseData myPlanData, SecurityDetails securityData);
    }

    public class FloorPlansService : IFloorPlansService
    {
        const string Folder = "FloorPlans";
        static readonly object gate = new object();
        readonly Store store;

        public FloorPlansService(Store store) { this.store = store; }

        // The service's address path is "/" as the main service's is: its calls are told apart by
        // their SOAP action.
        public static void Map(WebApplication app) =>
            app.UseWhen(c => c.Request.Headers["SOAPAction"].ToString().Contains("/IFloorPlans/"),
                branch => branch.UseSoapEndpoint<IFloorPlansService>(o => { o.Path = "/"; o.SoapSerializer = SoapSerializer.DataContractSerializer; }));

        // The result to send back when the caller is not a known user, else null.
        T Refused<T>(SecurityDetails s) where T : ResultBase, new() =>
            store.FindUser(new SecurityData { Username = s?.Username, Password = s?.Password }) == null
                ? new T { Success = false, Details = "Invalid username or password" } : null;

        FloorPlanDataResult Job(FloorPlanBaseData d) => store.All<FloorPlanDataResult>(Folder).FirstOrDefault(j =>
            j.FloorPlanBase.LinkID == d?.LinkID && j.FloorPlanBase.UserDetails?.UserID == d?.UserDetails?.UserID);

        string ImageFile(FloorPlanImage i) => store.PathOf(Path.Combine(Folder, i.JobID.ToString()), i.ImageID + "-" + i.Filename);

        void AddImages(FloorPlanDataResult job, List<FloorPlanImageData> images)
        {
            foreach (var data in images ?? new List<FloorPlanImageData>())
            {
                var image = new FloorPlanImage { JobID = job.JobID, ImageID = job.ImageList.Count + 1, Filename = Path.GetFileName(data.ImageName), ImageType = FloorPlanImage.ImageTypes.sketch };
                File.WriteAllBytes(ImageFile(image), data.ImageData ?? Array.Empty<byte>());
                job.ImageList.Add(image);
            }
            store.Save(job, Folder, job.JobID + ".xml");
        }

        public ResultBase CreateJob(FloorPlanBaseData myPlanData, List<FloorPlanImageData> planImages, SecurityDetails securityData)
        {
            var refused = Refused<ResultBase>(securityData);
            if (refused != null) return refused;
            lock (gate)
            {
                if (Job(myPlanData) != null)
                    return new ResultBase { Success = false, Details = "A floor plan job already exists for this survey" };
                var ids = Directory.GetFiles(store.Dir(Folder), "*.xml").Select(f => int.Parse(Path.GetFileNameWithoutExtension(f)));
                var job = new FloorPlanDataResult { Success = true, JobID = ids.DefaultIfEmpty(0).Max() + 1, Status = "Submitted", FloorPlanBase = myPlanData, ImageList = new List<FloorPlanImage>() };
                AddImages(job, planImages);
                return new ResultBase { Success = true, Details = "Job " + job.JobID + " created" };
            }
        }

        public ResultBase AddImage(FloorPlanBaseData myPlanData, List<FloorPlanImageData> planImages, SecurityDetails securityData)
        {
            var refused = Refused<ResultBase>(securityData);
            if (refused != null) return refused;
            lock (gate)
            {
                var job = Job(myPlanData);
                if (job == null) return new ResultBase { Success = false, Details = "No floor plan job for this survey" };
                AddImages(job, planImages);
                return new ResultBase { Success = true, Details = planImages?.Count + " image(s) added" };
            }
        }

        public FloorPlanDataResult GetDetails(FloorPlanBaseData myPlanData, SecurityDetails securityData) =>
            Refused<FloorPlanDataResult>(securityData) ?? Job(myPlanData) ?? new FloorPlanDataResult { Success = false, Details = "No floor plan job for this survey" };

        ImageResult Images(FloorPlanBaseData myPlanData, SecurityDetails securityData, Func<FloorPlanImage, bool> which)
        {
            var refused = Refused<ImageResult>(securityData);
            if (refused != null) return refused;
            var images = Job(myPlanData)?.ImageList.Where(which).ToList();
            if (images == null || images.Count == 0) return new ImageResult { Success = false, Details = "Image not found" };
            return new ImageResult { Success = true, ImageData = images.Select(i => new FloorPlanImageData { ImageName = i.Filename, ImageData = File.ReadAllBytes(ImageFile(i)) }).ToList() };
        }

        public ImageResult DownloadImagesByType(FloorPlanBaseData myPlanData, FloorPlanImage.ImageTypes imageType, SecurityDetails securityData) =>
            Images(myPlanData, securityData, i => i.ImageType == imageType);

        public ImageResult DownloadImage(FloorPlanBaseData myPlanData, FloorPlanImage myImageData, SecurityDetails securityData) =>
            Images(myPlanData, securityData, i => i.ImageID == myImageData?.ImageID);

        public PreferenceResult GetPreferences(FloorPlanBaseData myPlanData, SecurityDetails securityData) =>
            Refused<PreferenceResult>(securityData) ?? new PreferenceResult
            {
                Success = true,
                Preferences = JsonSerializer.Deserialize<List<FloorPlanPreference>>(File.ReadAllText(Path.Combine(store.Root, "floorplan-preferences.json")))
            };
    }
}
