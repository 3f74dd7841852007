/*
 * Drives three outside-service clients against local servers: AirflowUtility's file upload over
 * SSH and its REST calls, S3Utility's multipart upload, and NodeRedClient's flow calls. Airflow
 * and S3 find their servers only through SystemSettings rows, so those tests first rewrite the
 * rows with SetSystemSetting and only then call the client. NodeRedClient gets its host passed in
 * directly. DAG, bucket and flow names carry a fresh GUID so that runs stay apart.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Amazon.Runtime;
using Amazon.S3;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FensaTix.Tests.Utility
{
    /// <summary>
    /// The clients of servers that test.sh starts: AirflowUtility (the Airflow stand-in on 8080 and OpenSSH's sshd on
    /// 2222, whose client key and DAG folder test.sh exports), S3Utility (moto_server on 5000) and NodeRedClient
    /// (Node-RED on 1880). Airflow and S3 find their servers through the SystemSettings rows written here.
    /// </summary>
    public class AirflowS3NodeRedTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts from the shipped config
        /// and the base directory.
        /// </summary>
        public AirflowS3NodeRedTests() => TestEnvironment.UseShippedConfig();

        /// <summary>Leaves exactly one SystemSettings row of this name, with this value (none when null).</summary>
        static void SetSystemSetting(string name, string value)
        {
            using var db = new RetailCamControlPanelContext();
            db.Database.EnsureCreated();
            // Existing rows of this name are removed before the new one is added. A null value
            // therefore leaves no row at all, which the S3 test uses to reach the
            // missing-credential error.
            db.SystemSettings.RemoveRange(db.SystemSettings.Where(s => s.SettingName == name));
            if (value != null) db.SystemSettings.Add(new SystemSettings { SettingName = name, SettingValue = value });
            db.SaveChanges();
        }

        [Fact]
        public async Task AirflowUtility_UploadsADagAndItsParser_PausesTriggersAndDeletesTheDag()
        {
            var remote = Environment.GetEnvironmentVariable("AIRFLOW__CORE__DAGS_FOLDER");
            // The key path is stored relative to the current directory, which UseShippedConfig has
            // set to the test output folder.
            var key = Path.GetRelativePath(Directory.GetCurrentDirectory(), Environment.GetEnvironmentVariable("AIRFLOW_SCP_KEY"));
            SetSystemSetting("AirflowSCP", JsonConvert.SerializeObject(new { HostName = "127.0.0.1", PortNumber = 2222, UserName = Environment.UserName, SshPrivateKeyPath = key, PrivateKeyPassphrase = "", RemotePath = remote }));
            var airflow = "http://127.0.0.1:8080/";
            SetSystemSetting("AirflowDetails", JsonConvert.SerializeObject(new { Url = airflow, AccessToken = Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:admin")) }));

            var dag = "dag_" + Guid.NewGuid().ToString("N");
            // The trailing slash matters because file paths here are joined by plain
            // concatenation, as in local + dag + ".py".
            var local = Path.Combine(Path.GetTempPath(), dag) + "/";
            Directory.CreateDirectory(local);
            File.WriteAllText(local + dag + ".py", "dag_id = '" + dag + "'\n");
            File.WriteAllText(local + dag + "_parser.py", "def parse(row): return row\n");
            AirflowUtility.AirflowUploadFile(local, dag + ".py");
            AirflowUtility.AirflowUploadParser(local, dag + "_parser.py");
            Assert.Equal("dag_id = '" + dag + "'\n", File.ReadAllText(remote + dag + ".py"));
            // The parser is expected in a sibling folder: the remote DAG path with "/dag/" swapped
            // for "/parser/", so .../dag/x_parser.py becomes .../parser/x_parser.py.
            Assert.Equal("def parse(row): return row\n", File.ReadAllText(remote.Replace("/dag/", "/parser/") + dag + "_parser.py"));

            using var http = new HttpClient();
            // This helper reads the DAG's JSON from the Airflow REST API: "" gives the DAG itself
            // and "/dagRuns" gives its runs.
            async Task<JObject> Get(string path) => JObject.Parse(await http.GetStringAsync(airflow + "api/v1/dags/" + dag + path));
            // Passing true unpauses the DAG, so is_paused reads false, and passing false pauses it
            // again.
            AirflowUtility.SetActiveAirflowDag(dag, true);
            Assert.False((bool)(await Get(""))["is_paused"]);
            AirflowUtility.SetActiveAirflowDag(dag, false);
            Assert.True((bool)(await Get(""))["is_paused"]);

            // Triggering is expected to add exactly one run, still queued, with an empty conf
            // object.
            AirflowUtility.TriggerExistingDagRun(dag);
            var run = (await Get("/dagRuns"))["dag_runs"].Single();
            Assert.Equal(("queued", "{}"), ((string)run["state"], run["conf"].ToString()));

            // Deleting removes both the uploaded file and the DAG, so the API then answers 404 and
            // a new trigger throws.
            AirflowUtility.DeleteAirflowDag(dag);
            Assert.False(File.Exists(remote + dag + ".py"));
            Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync(airflow + "api/v1/dags/" + dag)).StatusCode);
            Assert.Equal("Failed to trigger DAG run", Assert.Throws<Exception>(() => AirflowUtility.TriggerExistingDagRun(dag)).Message);
            Directory.Delete(local, true);
        }

        [Fact]
        public async Task S3Utility_UploadsAFileInThreeParts_ThatReadsBackEqual()
        {
            var credential = new S3CredentialVM { AccessKey = "fensatix", SecretAccessKey = "fensatix", Endpoint = "http://127.0.0.1:5000", BucketName = "fensatix-" + Guid.NewGuid().ToString("N") };
            SetSystemSetting("S3CentralCredential", JsonConvert.SerializeObject(credential));
            // ForcePathStyle puts the bucket in the URL path rather than the host name, which an
            // endpoint given by IP and port needs.
            using var s3 = new AmazonS3Client(new BasicAWSCredentials(credential.AccessKey, credential.SecretAccessKey), new AmazonS3Config { ServiceURL = credential.Endpoint, ForcePathStyle = true });
            await s3.PutBucketAsync(credential.BucketName);

            // The buffer is 12 MiB plus 7 bytes, 12,582,919 in all, filled from a fixed seed.
            var bytes = new byte[12 * 1024 * 1024 + 7];
            new Random(15).NextBytes(bytes);
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, bytes);
            await new S3Utility("recordings/clip.bin", file).UploadAsync();

            using var stored = await s3.GetObjectAsync(credential.BucketName, "recordings/clip.bin");
            var read = new MemoryStream();
            await stored.ResponseStream.CopyToAsync(read);
            Assert.True(bytes.SequenceEqual(read.ToArray()));
            // A multipart upload's ETag ends in "-N", where N is the part count, so "-3" proves
            // the file went up in three parts.
            Assert.EndsWith("-3\"", stored.ETag);
            File.Delete(file);

            SetSystemSetting("S3CentralCredential", null);
            // The missing credential is reported by the constructor itself, before any upload
            // starts.
            Assert.Equal("S3 Credential not found!", Assert.Throws<Exception>(() => new S3Utility("recordings/clip.bin", file)).Message);
        }

        [Fact]
        public async Task NodeRedClient_CreatesReadsUpdatesListsAndDeletesAFlow()
        {
            var client = new NodeRedClient(new NodeRedClient.NodeRedSetting { Host = "http://127.0.0.1:1880" });
            var label = "flow-" + Guid.NewGuid().ToString("N");
            // The node id is 16 hex characters, and the empty wires array leaves the inject node
            // with no outgoing links.
            var inject = new { id = Guid.NewGuid().ToString("N").Substring(0, 16), type = "inject", name = "tick", x = 100, y = 60, wires = new string[0][] };
            await client.CreateFlow(new { label, nodes = new[] { inject } });

            // CreateFlow's result isn't used, so the new tab is found by its unique label among
            // all nodes.
            var id = (await client.GetFlows()).Single(n => n.Type == "tab" && n.Label == label).Id;
            var flow = await client.GetFlow(id);
            Assert.Equal((label, "tick"), ((string)flow["label"], (string)flow["nodes"].Single()["name"]));

            // The update body repeats the flow's id along with the new label.
            await client.UpdateFlow(id, new { id, label = label + "-renamed", nodes = new[] { inject } });
            Assert.Equal(label + "-renamed", (string)(await client.GetFlow(id))["label"]);

            await client.DeleteFlow(id);
            // Deleting the flow is expected to remove its nodes too, so neither the tab id nor the
            // inject node's id is left.
            Assert.DoesNotContain(await client.GetFlows(), n => n.Id == id || n.Id == inject.id);
            await Assert.ThrowsAsync<Exception>(() => client.GetFlow(id));
        }
    }
}
