/*
 * Runs the embedded HTTP server against one shared MainForm for the whole class and talks to it
 * over raw TCP. Start seeds two rows, one holding a comma, quotes and angle brackets, and
 * registers Recorder, which stores each request's parameters and cookies before handing the
 * request on to MyRequestHandler. The tests cover pages built from the list when path_Web is
 * empty, files served from a folder with .php placeholders filled, and the parsing of queries,
 * split POST bodies and cookies. Static initializers run in textual order, so form exists before
 * Start uses it.
 */
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DG.Tests {
    public class ServerTests {
        static MainForm form = new MainForm();
        static Recorder seen = new Recorder();
        static int port = Start();

        // Keeps what the server hands on to the program's own handler.
        class Recorder : HttpRequestHandler {
            public Hashtable parameters, cookies;
            public byte[] handleRequest(string type, string url, Hashtable parameters, Hashtable cookies, MainForm pr, ref eWeb p) {
                this.parameters = parameters;
                this.cookies = cookies;
                return new MyRequestHandler().handleRequest(type, url, parameters, cookies, pr, ref p);
            }
        }

        // As Main does, on a free port: the listener and its form stay for the whole run.
        static int Start() {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int p = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ListView list = Ui.Find<ListView>(form, "vPrinters");
            list.Items.Add(new ListViewItem(new string[] { "127.0.0.5", "on", "on", "M1", "S1", "Hall", "Floor 1" }));
            list.Items.Add(new ListViewItem(new string[] { "127.0.0.6", "off", "off", "M2", "S2", "Desk, \"B\"", "<Room 2>" }));
            EmbeddedServer1.createInstance(p, IPAddress.Loopback, seen, form);
            return p;
        }

        static byte[] Get(string path, out string head) {
            return Send(out head, "GET " + path + " HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
        }

        // Sends the request in the given parts, a moment apart, and reads the whole answer.
        static byte[] Send(out string head, params string[] parts) {
            using (TcpClient c = new TcpClient("127.0.0.1", port)) {
                c.ReceiveTimeout = 5000;
                foreach (string part in parts) {
                    byte[] b = Encoding.UTF8.GetBytes(part);
                    c.GetStream().Write(b, 0, b.Length);
                    System.Threading.Thread.Sleep(100);
                }
                MemoryStream all = new MemoryStream();
                c.GetStream().CopyTo(all);
                byte[] a = all.ToArray();
                // The header ends at the first "\n\r\n", and adding 3 makes the body start just
                // after the blank line.
                int end = Encoding.ASCII.GetString(a).IndexOf("\n\r\n") + 3;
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
            // With no folder, the page and the CSV are built from the list. HTML escapes quotes
            // and angle brackets, while CSV only doubles the quotes.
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
            // secret.txt is placed in the parent of the served folder, so "/../secret.txt" tests
            // that a request which climbs out of the folder gets 404.
            File.WriteAllText(Path.Combine(root, "secret.txt"), "secret");
            File.WriteAllText(Path.Combine(web, "index.html"), "<h1>Index</h1>");
            File.WriteAllText(Path.Combine(web, "list.php"), "<p><?=printers?></p><?=printers?>");
            MemoryStream png = new MemoryStream();
            typeof(ServerTests).Assembly.GetManifestResourceStream("DG.Tests.dot.png").CopyTo(png);
            File.WriteAllBytes(Path.Combine(web, "dot.png"), png.ToArray());
            // The trailing separator matches the form that Main gives path_Web.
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
                GetText("/../secret.txt", out head);
                Assert.StartsWith("HTTP/1.1 404", head);
            } finally {
                // The form is shared by every test, so the empty folder setting is always
                // restored.
                form.path_Web = "";
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void TheHandlerGetsDecodedParametersAndCookies() {
            string head;
            // %C3%BC is UTF-8 for ü, + is a space and %26 is &. When a key repeats, the last value
            // ("2") wins, and a key with no "=" maps to "".
            Get("/x.html?n=J%C3%BCrgen+M%26S&a=1&a=2&flag", out head);
            Assert.StartsWith("HTTP/1.1 200", head);
            Assert.Equal("Jürgen M&S", seen.parameters["n"]);
            Assert.Equal("2", seen.parameters["a"]);
            Assert.Equal("", seen.parameters["flag"]);

            // Content-Length is 16: "q=1&" is 4 bytes and "city=Zürich" is 12, because ü takes two
            // bytes, so the server has to wait for the second write. A cookie is split at its
            // first "=", two Cookie headers are merged, and a cookie with no "=" maps to "".
            Send(out head, "POST / HTTP/1.1\r\nCookie: id=a=b; theme=dark\r\nCookie: bare\r\nContent-Length: 16\r\n\r\nq=1&",
                "city=Zürich");
            Assert.StartsWith("HTTP/1.1 200", head);
            Assert.Equal("1", seen.parameters["q"]);
            Assert.Equal("Zürich", seen.parameters["city"]);
            Assert.Equal("a=b", seen.cookies["id"]);
            Assert.Equal("dark", seen.cookies["theme"]);
            Assert.Equal("", seen.cookies["bare"]);

            // A client that stops before the blank line gets its connection closed.
            using (TcpClient c = new TcpClient("127.0.0.1", port)) {
                c.ReceiveTimeout = 5000;
                // The 16 bytes are exactly "GET / HTTP/1.1\r\n", sent without the blank line; Read
                // returning 0 shows the server closed the connection.
                c.GetStream().Write(Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\n"), 0, 16);
                c.Client.Shutdown(SocketShutdown.Send);
                Assert.Equal(0, c.GetStream().Read(new byte[1], 0, 1));
            }
        }
    }
}
