// Stand-in for the vendor's web services on services.example, dealercheck.example and
// terms.example: one HTTPS server for the three names. Its state is in the data folder (STUB_DATA,
// default zenvilio-stub under the temp folder): dealers.txt, one dealer a line, the fifteen fields
// of the dealer check's reply and then the installed flag (1 or 0), joined by ';'; requests.log,
// a line a request; uploads/, the uploaded files.
var app = WebApplication.CreateBuilder(args).Build();

string data = Environment.GetEnvironmentVariable("STUB_DATA") ?? Path.Combine(Path.GetTempPath(), "zenvilio-stub");
string stubs = Path.GetFullPath(Path.Combine(app.Environment.ContentRootPath, ".."));
string dealersFile = Path.Combine(data, "dealers.txt");
Directory.CreateDirectory(Path.Combine(data, "uploads"));
if (!File.Exists(dealersFile))
{
    File.Copy(Path.Combine(stubs, "dealers.txt"), dealersFile);
}
object gate = new();

string Value(HttpRequest request, string name) =>
    request.Query.ContainsKey(name) ? request.Query[name].ToString() : request.HasFormContentType ? request.Form[name].ToString() : "";

List<string[]> Dealers() => File.ReadAllLines(dealersFile).Where(line => line != "").Select(line => line.Split(';')).ToList();

void Save(List<string[]> dealers) => File.WriteAllLines(dealersFile, dealers.Select(dealer => string.Join(";", dealer)));

string[]? Find(List<string[]> dealers, string code) => dealers.FirstOrDefault(dealer => dealer[0] == code);

string Status(string[] dealer) => dealer[15] == "1" ? "DEALER ALREADY INSTALLED" : "READY FOR INSTALLATION";

// Copies the shop and contact values into the dealer's fields; zip and phone without what
// follows their '|'.
void Fill(string[] dealer, HttpRequest request, string nameValue)
{
    string[] names = { nameValue, "Address", "City", "State", "ZCode", "POC", "Phone", "", "AdminContactName", "AdminLastName", "AdminTitle", "AdminContactPhone", "AdminContactEmail" };
    for (int i = 0; i < names.Length; i++)
    {
        if (names[i] != "")
        {
            dealer[i + 1] = Value(request, names[i]).Split('|')[0];
        }
    }
}

// Changes the dealer with the request's DealerCode, where there is one.
string Change(HttpRequest request, Action<List<string[]>, string[]> change)
{
    lock (gate)
    {
        var dealers = Dealers();
        var dealer = Find(dealers, Value(request, "DealerCode"));
        if (dealer != null)
        {
            change(dealers, dealer);
            Save(dealers);
        }
        return "OK";
    }
}

app.Use(async (context, next) =>
{
    var request = context.Request;
    var values = request.Query.Select(value => value.Key + "=" + value.Value).ToList();
    if (request.HasFormContentType)
    {
        var form = await request.ReadFormAsync();
        values.AddRange(form.Select(value => value.Key + "=" + value.Value).Concat(form.Files.Select(file => "file=" + file.FileName)));
    }
    lock (gate)
    {
        File.AppendAllText(Path.Combine(data, "requests.log"), request.Path + " " + string.Join("&", values) + Environment.NewLine);
    }
    await next();
});

app.Map("/CheckDealerForValidation.aspx", (HttpRequest request) =>
{
    lock (gate)
    {
        var dealer = Find(Dealers(), Value(request, "CompCode"));
        return dealer == null ? "CLIENTCODENOT" : string.Join(";", dealer.Take(15)) + ";" + Status(dealer);
    }
});

// CompCode is the dealer code and the machine name joined by '|'.
app.Map("/CheckDealer.aspx", (HttpRequest request) =>
{
    lock (gate)
    {
        var dealer = Find(Dealers(), Value(request, "CompCode").Split('|')[0]);
        return dealer == null ? ";;;;;;;;CLIENTCODE NOT EXIST" : string.Join(";", dealer.Take(8)) + ";" + Status(dealer);
    }
});

app.Map("/Registration.aspx", (HttpRequest request) =>
{
    lock (gate)
    {
        var dealers = Dealers();
        int number = dealers.Count + 1;
        while (Find(dealers, "NR" + number) != null)
        {
            number++;
        }
        var dealer = Enumerable.Repeat("", 16).ToArray();
        dealer[0] = "NR" + number;
        dealer[15] = "0";
        Fill(dealer, request, "CName");
        dealers.Add(dealer);
        Save(dealers);
        return dealer[0];
    }
});

app.Map("/DeleteNewRegistration.aspx", (HttpRequest request) => Change(request, (dealers, dealer) => dealers.Remove(dealer)));
app.Map("/TALSAVEXWebServiceCallPage.aspx", (HttpRequest request) => Change(request, (dealers, dealer) => Fill(dealer, request, "CompanyName")));
app.Map("/SendMailOnSucessInstall.aspx", (HttpRequest request) => Change(request, (dealers, dealer) => dealer[15] = "1"));
app.Map("/SendMailToVendorOnCancel.aspx", () => "OK");

app.Map("/fileUpload.aspx", async (HttpRequest request) =>
{
    foreach (var file in (await request.ReadFormAsync()).Files)
    {
        // The program names its file with a Windows path.
        using var stream = File.Create(Path.Combine(data, "uploads", Path.GetFileName(file.FileName.Replace('\\', '/'))));
        await file.CopyToAsync(stream);
    }
    return "OK";
});

app.Map("/termsAndConditionsFeed.aspx", () => Results.File(Path.Combine(stubs, "terms.html"), "text/html"));

app.Run();
