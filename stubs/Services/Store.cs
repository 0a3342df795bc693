/*
 * The stand-in services' data folder: users.json and news.json (first copied from seed/), and the
 * records the services keep (contract objects written with DataContractSerializer).
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Text;
using System.Text.Json;
using RSAP.RdSAP;

namespace RSAP.StubServices
{
    public class User
    {
        public int ID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Status { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string MelnemexNumber { get; set; }
        public string Guid { get; set; }
        public string OsaKey { get; set; }
        public Permissions Permissions { get; set; }
    }

    public class Store
    {
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions { WriteIndented = true };
        readonly object gate = new object();
        public string Root { get; }

        public Store(string root)
        {
            Root = Path.GetFullPath(root);
            Directory.CreateDirectory(Root);
            foreach (var seed in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "seed")))
                if (!File.Exists(Path.Combine(Root, Path.GetFileName(seed))))
                    File.Copy(seed, Path.Combine(Root, Path.GetFileName(seed)));
        }

        public string Dir(string folder) => Directory.CreateDirectory(Path.Combine(Root, folder)).FullName;

        public string PathOf(string folder, string file) => Path.Combine(Dir(folder), Path.GetFileName(file));

        public static string MD5(string value) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(value))).ToLowerInvariant();

        public List<User> Users() => JsonSerializer.Deserialize<List<User>>(File.ReadAllText(Path.Combine(Root, "users.json")));

        public User FindUser(SecurityData s) => Users().FirstOrDefault(u =>
            string.Equals(u.Username, s?.Username, StringComparison.OrdinalIgnoreCase) &&
            string.Equals(u.Password, s?.Password, StringComparison.OrdinalIgnoreCase));

        public void SetPassword(User user, string newPassword)
        {
            lock (gate)
            {
                var users = Users();
                users.First(u => u.ID == user.ID).Password = MD5(newPassword);
                File.WriteAllText(Path.Combine(Root, "users.json"), JsonSerializer.Serialize(users, Json));
            }
        }

        public ObservableCollection<RdSAPNews> News() =>
            JsonSerializer.Deserialize<ObservableCollection<RdSAPNews>>(File.ReadAllText(Path.Combine(Root, "news.json")));

        public string Notes(string rdsapId)
        {
            var path = PathOf("Notes", rdsapId + ".txt");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public int NextSurveyId()
        {
            lock (gate)
            {
                var ids = Directory.GetFiles(Dir("Surveys"), "*.xml").Select(f => int.Parse(Path.GetFileNameWithoutExtension(f)));
                var id = ids.DefaultIfEmpty(1000).Max() + 1;
                File.WriteAllText(PathOf("Surveys", id + ".xml"), "");
                return id;
            }
        }

        public IEnumerable<Survey_Class> Surveys() =>
            Directory.GetFiles(Dir("Surveys"), "*.xml").Select(f => Load<Survey_Class>("Surveys", f)).Where(s => s != null);

        public void Save<T>(T value, string folder, string file)
        {
            lock (gate)
                using (var stream = File.Create(PathOf(folder, file)))
                    new DataContractSerializer(typeof(T)).WriteObject(stream, value);
        }

        public T Load<T>(string folder, string file) where T : class
        {
            var path = PathOf(folder, file);
            if (!File.Exists(path) || new FileInfo(path).Length == 0) return null;
            lock (gate)
                using (var stream = File.OpenRead(path))
                    return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }

        public IEnumerable<T> All<T>(string folder) where T : class =>
            Directory.GetFiles(Dir(folder), "*.xml").Select(f => Load<T>(folder, f)).ToList();
    }
}
