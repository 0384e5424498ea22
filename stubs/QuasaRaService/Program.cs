// Stand-in for the QuasaRa CRM service, which can't be had here. Serves the SOAP contract at
// /SCWebService.asmx on the address --urls gives, with the data of data.json beside it
// (or of the file given by --data) and the template files in templates/ beside that file.
using QuasaRaService;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
string dataFile = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
builder.Services.AddSoapCore();
builder.Services.AddSingleton<ISCWebService>(new SCWebService(DataStore.Load(dataFile)));

var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<ISCWebService>("/SCWebService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();
