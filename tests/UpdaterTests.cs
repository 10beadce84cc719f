/*
 * Tests the auto-updater end to end. Each test publishes zipped versions and an UpdateApp.xml list
 * on a local StaticServer and points CONST.linkXML at it. It then either runs FormLoading in the
 * test process or calls AutoUpdate.Update. A started.sh script stands in for the program launched
 * when the update is done, touching a mark file that the tests wait for. Test parallelization is
 * off for the assembly, and the tests share the output folder and the CONST fields. Dispose
 * deletes the unpacked files, the local lists, the script and the mark.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using autoUpd;
using Ionic.Zip;
using PKCS_Standard.common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    public class UpdaterTests : IDisposable
    {
        readonly StaticServer server = new StaticServer();
        /// <summary>
        /// A random temp path that does not exist until started.sh touches it, so its presence
        /// shows that the program was launched.
        /// </summary>
        readonly string startedMark = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // The updater's folder. In a test that is the test host's folder; PKCS_Standard's update
        // check looks beside the autoUpd.exe that it uses, here the tests' own output folder.
        readonly string folder = Application.StartupPath;
        /// <summary>
        /// The folder of the assembly holding CONST; the tests that call AutoUpdate.Update write
        /// their local list here.
        /// </summary>
        readonly string programFolder = Path.GetDirectoryName(typeof(CONST).Assembly.Location);

        public UpdaterTests()
        {
            CONST.linkXML = server.Url + "UpdateApp.xml";
            // Stands for the program that the updater starts when it is done: it leaves a mark.
            File.WriteAllText(Path.Combine(folder, "started.sh"), "#!/bin/sh\ntouch " + startedMark + "\n");
            // The script must be executable to be started by name, so chmod is waited for before
            // any test runs.
            Process.Start("chmod", "+x " + Path.Combine(folder, "started.sh")).WaitForExit();
            CONST.CapBuFileStart = "started.sh";
        }

        public void Dispose()
        {
            server.Dispose();
            // File.Delete does nothing for a missing path, so this also works after tests that
            // never created some of these files.
            foreach (var file in Directory.GetFiles(folder, "v1.*.txt").Concat(new[] { Path.Combine(folder, CONST.LocalVersionApp), Path.Combine(programFolder, CONST.LocalVersionApp), Path.Combine(folder, "started.sh"), startedMark }))
                File.Delete(file);
        }

        void Publish(params string[] versions)
        {
            var update = new UpdateApp();
            foreach (var number in versions)
            {
                using (var zip = new ZipFile())
                {
                    // Each zip holds one file, vN.txt, whose text is the version number, so a test
                    // can tell which versions were unpacked.
                    zip.AddEntry("v" + number + ".txt", number);
                    zip.Save(Path.Combine(server.Folder, "v" + number + ".zip"));
                }
                update.item.Add(new VersionApp { number = number, linkUrl = server.Url + "v" + number + ".zip" });
            }
            using (var writer = new StreamWriter(Path.Combine(server.Folder, "UpdateApp.xml")))
                new XmlSerializer(typeof(UpdateApp)).Serialize(writer, update);
        }

        string[] RunUpdater()
        {
            // Application.Run blocks until FormLoading closes; then up to 50 waits of 100 ms give
            // the launched script time to leave its mark.
            Application.Run(new FormLoading());
            for (int i = 0; i < 50 && !File.Exists(startedMark); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(startedMark), "the program is started when the update is done");
            return new FormLoading().LoadLocal().item.Select(v => v.number).ToArray();
        }

        [Fact]
        public void NewerVersionsAreUnpackedAndRecorded_AllOfThemWithoutALocalList()
        {
            Publish("1.0.0.1", "1.0.0.2");

            Assert.Equal(new[] { "1.0.0.1", "1.0.0.2" }, RunUpdater());
            Assert.Equal("1.0.0.1", File.ReadAllText(Path.Combine(folder, "v1.0.0.1.txt")));
            Assert.Equal("1.0.0.2", File.ReadAllText(Path.Combine(folder, "v1.0.0.2.txt")));
            Assert.False(File.Exists(Path.Combine(folder, "v1.0.0.1.zip")));
        }

        void WriteLocal(string number, string folder)
        {
            var local = new UpdateAppLocal();
            local.item.Add(new VersionAppLocal { number = number, dateModified = "01/01/2026" });
            using (var writer = new StreamWriter(Path.Combine(folder, CONST.LocalVersionApp)))
                new XmlSerializer(typeof(UpdateAppLocal)).Serialize(writer, local);
        }

        /// <summary>
        /// The ids of the updater processes that run now (under Mono each is named mono-sgen).
        /// </summary>
        static int[] UpdaterProcesses()
        {
            // Keeps /proc entries named only by digits, that is process ids, whose command line
            // mentions autoUpd.exe; an entry that cannot be read raises an IOException and is
            // skipped.
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(name => name.All(char.IsDigit)).Where(name =>
            {
                try { return File.ReadAllText("/proc/" + name + "/cmdline").Contains("autoUpd.exe"); }
                catch (IOException) { return false; }
            }).Select(int.Parse).ToArray();
        }

        [Fact]
        public void OnlyVersionsNewerThanTheLocalListAreTaken()
        {
            WriteLocal("1.0.0.2", folder);
            Publish("1.0.0.1", "1.0.0.2", "1.0.0.3");

            Assert.Equal(new[] { "1.0.0.2", "1.0.0.3" }, RunUpdater());
            Assert.False(File.Exists(Path.Combine(folder, "v1.0.0.1.txt")));
            Assert.False(File.Exists(Path.Combine(folder, "v1.0.0.2.txt")));
            Assert.True(File.Exists(Path.Combine(folder, "v1.0.0.3.txt")));
        }
    
        [Fact]
        public void StartHandsOverToTheUpdaterWhenTheServerListsANewerVersion()
        {
            WriteLocal("1.0.0.1", programFolder);
            Publish("1.0.0.1", "1.0.0.2");

            // The test polls for up to about five seconds for an updater process and kills every
            // one it finds before asserting, so none outlives the test.
            Assert.True(AutoUpdate.Update());
            int[] started = new int[0];
            for (int i = 0; i < 50 && started.Length == 0; i++, Thread.Sleep(100))
                started = UpdaterProcesses();
            foreach (int id in started)
                Process.GetProcessById(id).Kill();
            Assert.NotEmpty(started);
        }

        [Fact]
        public void StartOpensTheProgramWhenNothingIsNewerOrTheListCannotBeRead()
        {
            WriteLocal("1.0.0.2", programFolder);
            Publish("1.0.0.1", "1.0.0.2");
            Assert.False(AutoUpdate.Update());

            CONST.linkXML = server.Url + "missing.xml";
            Assert.False(AutoUpdate.Update());
            Assert.Empty(UpdaterProcesses());
        }
    }
}
