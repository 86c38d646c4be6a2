using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DG.Tests {
    public class ServerTests {
        static MainForm form = new MainForm();
        static int port = Start();

        // As Main does, on a free port: the listener and its form stay for the whole run.
        static int Start() {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int p = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ListView list = Ui.Find<ListView>(form, "vPrinters");
            list.Items.Add(new ListViewItem(new string[] { "127.0.0.5", "on", "on", "M1", "S1", "Hall", "Floor 1" }));
            list.Items.Add(new ListViewItem(new string[] { "127.0.0.6", "off", "off", "M2", "S2", "Desk, \"B\"", "<Room 2>" }));
            EmbeddedServer1.createInstance(p, IPAddress.Loopback, new MyRequestHandler(), form);
            return p;
        }

        static byte[] Get(string path, out string head) {
            using (TcpClient c = new TcpClient("127.0.0.1", port)) {
                byte[] req = Encoding.ASCII.GetBytes("GET " + path + " HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
                c.GetStream().Write(req, 0, req.Length);
                MemoryStream all = new MemoryStream();
                c.GetStream().CopyTo(all);
                byte[] a = all.ToArray();
                int end = Encoding.ASCII.GetString(a).IndexOf("\r\n\r\n") + 4;
                head = Encoding.ASCII.GetString(a, 0, end);
                byte[] body = new byte[a.Length - end];
                System.Array.Copy(a, end, body, 0, body.Length);
                return body;
            }
        }

        static string GetText(string path, out string head) {
            return Encoding.UTF8.GetString(Get(path, out head));
        }

        [Fact]
        public void WithNoFolderThePagesListThePrinters() {
            form.path_Web = "";
            string head;
            string html = GetText("/index.html", out head);
            Assert.Contains("Content-Type: text/html", head);
            Assert.Contains("<tr><th>IP</th><th>Status</th><th>Active</th><th>Model</th><th>Serial</th><th>Alias</th><th>Location</th></tr>", html);
            Assert.Contains("<tr><td>127.0.0.5</td><td>on</td><td>on</td><td>M1</td><td>S1</td><td>Hall</td><td>Floor 1</td></tr>", html);
            Assert.Contains("<td>Desk, &quot;B&quot;</td><td>&lt;Room 2&gt;</td>", html);

            string csv = GetText("/printers.csv", out head);
            Assert.Contains("Content-Type: text/csv", head);
            Assert.Equal("\"IP\",\"Status\",\"Active\",\"Model\",\"Serial\",\"Alias\",\"Location\"\r\n"
                + "\"127.0.0.5\",\"on\",\"on\",\"M1\",\"S1\",\"Hall\",\"Floor 1\"\r\n"
                + "\"127.0.0.6\",\"off\",\"off\",\"M2\",\"S2\",\"Desk, \"\"B\"\"\",\"<Room 2>\"\r\n", csv);
        }

        [Fact]
        public void WithAFolderItsFilesAreServedAndPhpFilled() {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string web = Path.Combine(root, "web");
            Directory.CreateDirectory(web);
            File.WriteAllText(Path.Combine(root, "secret.txt"), "secret");
            File.WriteAllText(Path.Combine(web, "index.html"), "<h1>Index</h1>");
            File.WriteAllText(Path.Combine(web, "list.php"), "<p><?=printers?></p><?=printers?>");
            MemoryStream png = new MemoryStream();
            typeof(ServerTests).Assembly.GetManifestResourceStream("DG.Tests.dot.png").CopyTo(png);
            File.WriteAllBytes(Path.Combine(web, "dot.png"), png.ToArray());
            form.path_Web = web + Path.DirectorySeparatorChar;
            try {
                string head;
                Assert.Equal("<h1>Index</h1>", GetText("/", out head));
                Assert.Equal(png.ToArray(), Get("/dot.png", out head));
                Assert.Contains("Content-Type: image/png", head);
                string php = GetText("/list.php", out head);
                Assert.StartsWith("<p><table border=\"1\">", php);
                Assert.DoesNotContain("<?=printers?>", php);
                Assert.Equal(2, php.Split(new[] { "<td>127.0.0.6</td>" }, System.StringSplitOptions.None).Length - 1);
                Assert.Equal("", GetText("/../secret.txt", out head));
            } finally {
                form.path_Web = "";
                Directory.Delete(root, true);
            }
        }
    }
}
