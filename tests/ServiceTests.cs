/*
 * Checks the service host as a whole. One test starts a separate service process, calls it over
 * HTTP and stops it. Another sends a command type the service does not serve. The third chains
 * file system commands in one call, whose responses come back in command order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LanvoRo;
using QuateNo;
using TalmeRex;
using Xunit;

namespace Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ProgramStartedByMonoServiceAnswersAndStopsOnSigterm()
        {
            AisHost.EnsureStarted();
            // The host folder lies three levels above the test binaries, and its logs/info.log is
            // read after the stop.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "run", "tests", "service-host");
            string url = "http://127.0.0.1:8739/AisService/";
            Process service = AisHost.StartService(folder, 14330, url);
            LanvoRo_CallResponse response;
            // The call sits in try so the process is stopped even when the call throws. The
            // asserts run after StopService, so the exit and the closing log line can be checked.
            try
            {
                response = AisHost.CallAt(url, AisHost.User);
            }
            finally
            {
                AisHost.StopService(service);
            }

            Assert.Null(response.errors);
            Assert.True(service.HasExited);
            string log = File.ReadAllText(Path.Combine(folder, "logs", "info.log"));
            Assert.Contains("Starting AisService...", log);
            Assert.Contains("AisService stopped.", log);
        }

        [Fact]
        public void UnservedCommandTypeAnswersNotImplemented()
        {
            // CLAIMS with operation S, no extra and no parameter.
            LanvoRo_CallResponse response = AisHost.Call(AisHost.Cmd<object>(AisCommandTypesEnum.CLAIMS, LanvoRoCmdOperationTypesEnum.S, null, null));

            LanvoRo_CmdResponse cmd = Assert.Single(response.cmds);
            // The refusal stays on the command: it answers not ok, echoes its type and carries one
            // error key.
            Assert.False(cmd.isok);
            Assert.Equal(AisCommandTypesEnum.CLAIMS, cmd.type);
            Assert.Equal(STRC.SRV_ERR_COMMAND_NOT_IMPLEMENTED, Assert.Single(cmd.errors).key);
        }

        private static FileSystemRequestDataModel Request(FileSystemOperationType op, FileSystemItemType items, string relativePath)
        {
            // Every request targets the Documents base path, so RelativePath is resolved under
            // that folder.
            return new FileSystemRequestDataModel() { OperationType = op, ItemsType = items, BasePathType = FileSystemBasePathType.Documents, RelativePath = relativePath };
        }

        private static LanvoRo_Cmd FileCmd(FileSystemRequestDataModel request)
        {
            return AisHost.Cmd(AisCommandTypesEnum.FILE_SYSTEM, LanvoRoCmdOperationTypesEnum.UNKNOWN, "fs", request);
        }

        [Fact]
        public void FileSystemSavesGetsAndBrowsesFiles()
        {
            // A new folder per run ("N" gives 32 hex digits without dashes), so an earlier run
            // cannot leave a.txt behind.
            string folder = "fs-" + System.Guid.NewGuid().ToString("N");
            FileSystemRequestDataModel save1 = Request(FileSystemOperationType.Save, FileSystemItemType.File, folder + "/a.txt");
            save1.Content = new byte[] { 1, 2, 3 };
            FileSystemRequestDataModel save2 = Request(FileSystemOperationType.Save, FileSystemItemType.File, folder + "/sub/b.txt");
            save2.Content = new byte[] { 4, 5 };
            // Same path as save1 and no content, so this save must be refused rather than
            // overwrite the file.
            FileSystemRequestDataModel again = Request(FileSystemOperationType.Save, FileSystemItemType.File, folder + "/a.txt");
            FileSystemRequestDataModel get = Request(FileSystemOperationType.Get, FileSystemItemType.File, folder + "/sub/b.txt");
            FileSystemRequestDataModel browse = Request(FileSystemOperationType.Browse, FileSystemItemType.Folder, folder);
            browse.Recursive = true;

            // Five commands in one call; response cmds keep the order in which the commands were
            // sent.
            LanvoRo_CallResponse response = AisHost.Call(FileCmd(save1), FileCmd(save2), FileCmd(again), FileCmd(get), FileCmd(browse));

            Assert.True(response.cmds[0].isok);
            Assert.True(response.cmds[1].isok);
            Assert.False(response.cmds[2].isok);
            Assert.Equal("FILE_ALREADY_EXISTS", Assert.Single(response.cmds[2].errors).key);
            // The file still holds save1's bytes after the refused save.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(RessourcesFactory.GetBasePath(FileSystemBasePathType.Documents), folder, "a.txt")));

            FileSystemResponseDataModel got = response.cmds[3].GetXmlResponseAsObj<FileSystemResponseDataModel>();
            Assert.True(got.IsFound);
            Assert.Equal(new byte[] { 4, 5 }, got.Item.Content);

            FileSystemItemDataModel root = response.cmds[4].GetXmlResponseAsObj<FileSystemResponseDataModel>().Item;
            // Sorted because the browse order is not asserted; the sub folder exists only because
            // sub/b.txt was saved.
            Assert.Equal(new[] { "a.txt", "sub" }, root.Items.Select(i => i.Name).OrderBy(n => n).ToArray());
            FileSystemItemDataModel sub = root.Items.Single(i => i.Type == FileSystemItemType.Folder);
            Assert.Equal("b.txt", Assert.Single(sub.Items).Name);
            // Browse lists files without their content.
            Assert.Null(sub.Items[0].Content);
        }
    }
}
