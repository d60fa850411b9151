using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using Xunit;
using ZL_3D_5D_AutoImage_publish;

namespace Tests
{
    public class UpdateServerFixture : IDisposable
    {
        public readonly StandIn Server;

        public UpdateServerFixture()
        {
            string versions = Path.Combine(StandIn.NewFolder(), "versions.txt");
            File.WriteAllText(versions, "D35=1.0.0.7\n");
            Server = new StandIn("UpdateServer.exe", "\"" + versions + "\" \"" + AppDomain.CurrentDomain.BaseDirectory + "\"");
            // Every WebRequest that uses the default proxy now reaches this server, which takes
            // the path from the absolute URL in the request line.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Server.Port);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    public class LauncherTests : IClassFixture<UpdateServerFixture>
    {
        static string SoftVer(string folder, string version)
        {
            string file = Path.Combine(folder, "softVer.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><product><Version>" + version + "</Version><aid>7</aid></product>");
            return file;
        }

        [Fact]
        public void ClientVersionRules()
        {
            Assert.Equal(1003000, UpDateOperate.GetVerToInt_client("0.1.3.0"));
            Assert.Equal(1002034056, UpDateOperate.GetVerToInt_client("1.2.34.56"));
            Assert.True(UpDateOperate.GetVerToInt_client("1.10.0.0") < UpDateOperate.GetVerToInt_server("3.0.0.0"));
            // Each malformed form has its own code: three parts gives Err10, a part of 1000 gives
            // Err11, and a letter gives Err12.
            Assert.Equal("Err10，请卸载软件后重新安装！", Assert.Throws<Exception>(() => UpDateOperate.GetVerToInt_client("1.0.0")).Message);
            Assert.Equal("Err11，请卸载软件后重新安装！", Assert.Throws<Exception>(() => UpDateOperate.GetVerToInt_client("1.0.1000.0")).Message);
            Assert.Equal("Err12，请卸载软件后重新安装！", Assert.Throws<Exception>(() => UpDateOperate.GetVerToInt_client("1.a.0.0")).Message);
        }

        [Fact]
        public void ServerVersionRules()
        {
            Assert.Equal(1000000001, UpDateOperate.GetVerToInt_server("1.0.0.1"));
            Assert.True(UpDateOperate.GetVerToInt_server("1.10.0.0") < UpDateOperate.GetVerToInt_client("2.0.0.0"));
            // The server parser uses separate codes: five parts, a part of 1234 and a letter give
            // Err_Server01, 02 and 03.
            Assert.Equal("Err_Server01", Assert.Throws<Exception>(() => UpDateOperate.GetVerToInt_server("1.0.0.0.1")).Message);
            Assert.Equal("Err_Server02", Assert.Throws<Exception>(() => UpDateOperate.GetVerToInt_server("1.0.0.1234")).Message);
            Assert.Equal("Err_Server03", Assert.Throws<Exception>(() => UpDateOperate.GetVerToInt_server("1.0.x.1")).Message);
        }

        [Fact]
        public void ReadVerAndUpdateVer()
        {
            string folder = StandIn.NewFolder();
            string file = SoftVer(folder, "1.0.0.0");
            Assert.Equal("1.0.0.0", UpDateOperate.ReadVer(file));
            UpDateOperate.UpdateVer(file, "1.0.2.0");
            Assert.Equal("1.0.2.0", UpDateOperate.ReadVer(file));

            // An empty Version element is expected to throw rather than return "", and updating a
            // missing file is expected to throw the message given.
            Assert.Equal("version is null", Assert.Throws<Exception>(() => UpDateOperate.ReadVer(SoftVer(folder, ""))).Message);
            Assert.Equal("版本文件缺失，请卸载软件后重新安装！",
                Assert.Throws<Exception>(() => UpDateOperate.UpdateVer(Path.Combine(folder, "missing.xml"), "1.0.0.1")).Message);
        }

        [Fact]
        public void GetVerFromServerAsksTheServiceForD35()
        {
            // Passes only through the fixture's proxy: the service is asked about soft name D35,
            // which the versions file maps to 1.0.0.7.
            Assert.Equal("1.0.0.7", UpDateOperate.GetVerFromServer());
        }

        [Fact]
        public void AppUpdateInstallsTheDownloadedPackage()
        {
            string app = StandIn.NewFolder(), down = StandIn.NewFolder();
            Directory.CreateDirectory(Path.Combine(app, "memo"));
            File.WriteAllText(Path.Combine(app, "memo", "old.txt"), "old");
            File.WriteAllText(Path.Combine(app, "ZL_3D_5D_AutoImage.dll"), "old");
            string softVer = SoftVer(app, "1.0.0.0");

            using (Form_myUpdate form = new Form_myUpdate())
            {
                Type type = typeof(Form_myUpdate);
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The fields are private, hence reflection. basePath is the install folder,
                // downPath is the folder later checked for leftover updateZL35D files, and
                // newestVer_str is the version to record.
                type.GetField("basePath", flags).SetValue(form, app);
                type.GetField("downPath", flags).SetValue(form, down);
                type.GetField("newestVer_str", flags).SetValue(form, "1.0.0.7");
                type.GetMethod("AppUpdate", flags).Invoke(form, null);
                Assert.Equal("", type.GetField("updateInfo", flags).GetValue(form));
                type.GetMethod("InitBaseData", flags).Invoke(form, null);
                // InitBaseData is expected to save this DataPath in the exe's configuration file,
                // which is where the main program reads it.
                Assert.Equal(System.Windows.Forms.Application.StartupPath + @"\AppData\Lottery3D.mdb",
                    ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["DataPath"].Value);
            }

            // The old memo file must be gone rather than merged with the new one, and the
            // installed dll must match the copy in the test output folder.
            Assert.False(File.Exists(Path.Combine(app, "memo", "old.txt")));
            Assert.True(File.Exists(Path.Combine(app, "memo", "update.txt")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZL_3D_5D_AutoImage.dll")),
                File.ReadAllBytes(Path.Combine(app, "ZL_3D_5D_AutoImage.dll")));
            // The downloaded exe and its unpacked folder are expected to be deleted, and
            // softVer.xml must now hold the new version.
            Assert.False(Directory.Exists(Path.Combine(down, "updateZL35D")));
            Assert.False(File.Exists(Path.Combine(down, "updateZL35D.exe")));
            Assert.Equal("1.0.0.7", UpDateOperate.ReadVer(softVer));
        }
    }
}
