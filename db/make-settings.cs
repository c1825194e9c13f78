// Writes Province.Game.Database.xml as the program's own connection editors do: the local node as
// LocalConnectionEditorForm.SaveConfig leaves it (provider, connection string, the four checks),
// the remote node as RemoteConnectionEditorForm.SaveConfig leaves it (the web service's address);
// WSConnection.SaveConfigFile writes both, the connection string encrypted by DESCryptography.
// Run by db/make-settings.sh through the Mono C# shell with the library referenced.
using System.IO;
using Synelix.Database;

string dir = Environment.GetEnvironmentVariable("PROVINCE_SETTINGS_DIR");
string file = Path.Combine(dir, "Province.Game.Database.xml");
GlobalDatabase.Config_FilePath = dir;
GlobalDatabase.Config_FileName = "Province.Game.Database.xml";

// The web service's address (web/start-web.sh), kept on both nodes.
string protocol = "http";
string server = "127.0.0.1:" + Environment.GetEnvironmentVariable("PROVINCE_WEB_PORT");
string service = "CustomWebServer.asmx";

WSConnection remote = new WSConnection();
remote.ConnectionType = ConnectionInfo.ConnectionType.Remote;
remote.ConfigParams.ProviderType = Provider.DataType.Oracle;
remote.ConfigParams.Protocol = protocol;
remote.ConfigParams.Server = server;
remote.ConfigParams.Service = service;
remote.ConfigParams.ConnectionType = ConnectionInfo.ConnectionType.Remote;
remote.SaveConfigFile(file);

WSConnection local = new WSConnection();
local.ConnectionType = ConnectionInfo.ConnectionType.Local;
local.ConfigParams.Protocol = protocol;
local.ConfigParams.Server = server;
local.ConfigParams.Service = service;
local.ConfigParams.ProviderType = Provider.DataType.Oracle;
local.ConfigParams.ConnectionString = string.Format(
    "Provider=OraOLEDB.Oracle;Data Source={0}:{1}/{2};User ID={3};Password={4}",
    Environment.GetEnvironmentVariable("PROVINCE_DB_HOST"),
    Environment.GetEnvironmentVariable("PROVINCE_DB_PORT"),
    Environment.GetEnvironmentVariable("PROVINCE_DB_NAME"),
    Environment.GetEnvironmentVariable("PROVINCE_DB_USER"),
    Environment.GetEnvironmentVariable("PROVINCE_DB_PASSWORD"));
local.ConfigParams.VerifyUser = true;
local.ConfigParams.VerifyPassword = true;
local.ConfigParams.VerifyAuthority = true;
local.ConfigParams.VerifyVersion = true;
local.ConfigParams.ConnectionType = ConnectionInfo.ConnectionType.Local;
local.SaveConfigFile(file);
Console.WriteLine("wrote " + file);
