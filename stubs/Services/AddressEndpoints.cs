/*
 * Stand-in for the address search service (AddressSearch.svc, JSON over POST): searches by
 * postcode, UPRN and temporary ID over addresses.json in the data folder (first copied from
 * seed/), and Add_New_Address appends to it. Each answer is {"<Op>Result": ...} in PascalCase.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace RSAP.StubServices
{
    public class Address
    {
        public string UPRN { get; set; }
        public string temporary { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public bool HAS_EPC { get; set; }
        public string AssessorNo { get; set; }
        public string Notes { get; set; }
    }

    public static class AddressEndpoints
    {
        const string Path = "/AddressSearch.svc/";
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };
        static readonly object gate = new object();

        record AddressResult(List<Address> Address, string Msg, bool Success);
        record AddAddressResult(bool Success, string msg);

        public static void Map(WebApplication app, Store store)
        {
            var file = System.IO.Path.Combine(store.Root, "addresses.json");
            List<Address> All()
            {
                lock (gate)
                {
                    var all = JsonSerializer.Deserialize<List<Address>>(File.ReadAllText(file));
                    all.ForEach(a => a.temporary ??= a.UPRN);
                    return all;
                }
            }

            // Postcodes match without regard to case or spaces.
            static string Key(string postcode) => (postcode ?? "").Replace(" ", "").ToUpperInvariant();

            static AddressResult Found(IEnumerable<Address> hits, string none)
            {
                var list = hits.ToList();
                return list.Count > 0 ? new AddressResult(list, null, true) : new AddressResult(null, none, false);
            }

            void Post(string op, Func<JsonNode, object> answer) =>
                app.MapPost(Path + op, async (HttpRequest request) =>
                {
                    var body = await JsonNode.ParseAsync(request.Body);
                    var result = new Dictionary<string, object> { [op + "Result"] = answer(body) };
                    return Results.Text(JsonSerializer.Serialize(result, Json), "application/json");
                });

            foreach (var op in new[] { "LongAddressSearch", "LongAddressSearchL" })
                Post(op, b => Found(All().Where(a => Key(a.PostCode) == Key((string)b["Postcode"])), "No addresses found for this postcode"));
            foreach (var op in new[] { "SearchByTempID", "SearchByTempIDL" })
                Post(op, b => Found(All().Where(a => a.temporary == (string)b["temporaryID"]), "Address not found"));
            Post("SearchByUPRN", b => Found(All().Where(a => a.UPRN != null && a.UPRN == ((string)b["UPRN"])?.Trim()), "UPRN not found"));
            Post("MultiplePostcodeSearch", b =>
            {
                var keys = b["Postcodes"]?.AsArray().Select(p => Key((string)p)).ToList() ?? new List<string>();
                return All().Where(a => keys.Contains(Key(a.PostCode))).ToList();
            });

            Post("Add_New_Address", b =>
            {
                if (string.IsNullOrWhiteSpace((string)b["Street"]) || string.IsNullOrWhiteSpace((string)b["Postcode"]))
                    return new AddAddressResult(false, "Street and postcode are required");
                lock (gate)
                {
                    var all = JsonSerializer.Deserialize<List<Address>>(File.ReadAllText(file));
                    all.Add(new Address
                    {
                        temporary = "NEW-" + (all.Count(a => a.UPRN == null) + 1),
                        AddressLine1 = ($"{b["HouseNo"]} {b["Street"]}").Trim(),
                        AddressLine2 = (string)b["Locality"],
                        City = (string)b["City"],
                        PostCode = ((string)b["Postcode"]).Trim().ToUpperInvariant(),
                        AssessorNo = (string)b["AssessorNo"],
                        Notes = (string)b["Notes"]
                    });
                    File.WriteAllText(file, JsonSerializer.Serialize(all, new JsonSerializerOptions(Json) { WriteIndented = true }));
                }
                return new AddAddressResult(true, null);
            });
        }
    }
}
