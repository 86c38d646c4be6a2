/*
 * Runs a small HTTP server on a TCP listener. createInstance stores one static server and starts a
 * background thread that accepts sockets. Each accepted socket gets its own background thread
 * running RequestHandler.Start. Start reads the request into an eWeb struct (method, path, query
 * and form parameters, cookies, Referer) and passes it by reference to the static server's
 * HttpRequestHandler. MyRequestHandler either serves a file under MainForm's path_Web or asks
 * MainForm to generate the body. Response then turns the status line, headers and body into one
 * byte array.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections;

namespace DG {
    class EmbeddedServer1 {
        /// <summary>
        /// Shared with StartListen; each createInstance call replaces it.
        /// </summary>
        static TcpListener listener;
        IPAddress address;
        HttpRequestHandler clientHandler;
        /// <summary>
        /// The constructor always overwrites this default.
        /// </summary>
        int port=8090;

        /// <summary>
        /// RequestHandler.Start reaches the handler only through this static, so the latest
        /// createInstance call decides the handler for every connection.
        /// </summary>
        static EmbeddedServer1 server=null;

        MainForm p;

        /// <summary>
        /// Private, so instances come only from createInstance.
        /// </summary>
        private EmbeddedServer1(int serverPort, IPAddress address, HttpRequestHandler handler,MainForm P) {
            this.port = serverPort;
            this.address = address;
            this.clientHandler = handler;
            p = P;
        }
        
        public static EmbeddedServer1 createInstance( int serverPort, IPAddress address,
                                                     HttpRequestHandler handler ,MainForm p) {
            server = new EmbeddedServer1(serverPort, address, handler,p);
            
            // If binding or Start throws, the error is only logged and the server is still
            // returned, with no listening thread running.
            try {
                listener = new TcpListener(address, serverPort);
                listener.Start();
                Thread listenThread = new Thread(()=>StartListen(p));
                // Background threads do not keep the process alive after the form closes.
                listenThread.IsBackground = true;
                Console.WriteLine("EmbeddedServer1  Ver : "+p.label );
                listenThread.Start();
            } catch (Exception e) {
                Console.WriteLine("An Exception Occurred while Listening :" + 
                                e.ToString());
            }

            return server;
        }

        /// <summary>
        /// Loops forever; AcceptSocket blocks until a client connects, and an exception from it is
        /// not caught here, so it ends this thread.
        /// </summary>
        public static void StartListen(MainForm p) {
            Console.WriteLine("StartListen ............ "+p.label );
            while (true) {
                Socket acceptedSocket=listener.AcceptSocket();
                
                if (acceptedSocket.Connected) {
                    RequestHandler handler = new RequestHandler(acceptedSocket);
                    // One thread per connection; the lambda captures this handler and the form.
                    Thread thread = new Thread(()=>handler.Start(p));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }
        public class RequestHandler {
            public Socket clientRequestSocket;

            public RequestHandler(Socket mySocket) {
                clientRequestSocket=mySocket;
            }

            /// <summary>
            /// Handles exactly one request per connection: it reads header lines up to the blank
            /// line, dispatches, writes the reply and closes. The finally block closes the socket
            /// on every path, including after the break.
            /// </summary>
            public void Start(MainForm pr) {
                try {
                    // eWeb is a struct, so the fields live in this local and the handler changes
                    // them through the ref argument.
                    eWeb request = default(eWeb);
                    string recievedString;
                    
                    request.mySocket = clientRequestSocket;
                    request.networkStream = new NetworkStream(clientRequestSocket);
                    request.streamWriter = new BinaryWriter(request.networkStream);
                    request.streamReader = new StreamReader(request.networkStream);
                    
                    request.parameters = new Hashtable();
                    request.cookies = new Hashtable();
                    request.requestType = "";
                    request.url = "";
                    int contentLength = 0;
                    request.Referer = "";

                    // ReadLine returns null if the client closes before the blank line, which ends
                    // the loop without any reply.
                    while ((recievedString = request.streamReader.ReadLine()) != null) {
                        if (recievedString.StartsWith("Referer: ", StringComparison.OrdinalIgnoreCase)) {
                            // Substring(9) drops the nine-character "Referer: " prefix.
                            request.Referer = recievedString.Substring(9);            	
                        }
                        
                        if (recievedString.StartsWith("Cookie: ", StringComparison.OrdinalIgnoreCase)) {
                            foreach (string cookieString in recievedString.Substring(8).Split(';')) {
                                // The split limit of 2 keeps later '=' signs in the value: "a=b=c"
                                // gives key "a" and value "b=c", a cookie with no '=' gets an
                                // empty value, and a repeated name overwrites the earlier one.
                                string[] cookie = cookieString.Trim().Split(new char[] {'='}, 2);
                                request.cookies[cookie[0]] = cookie.Length > 1 ? cookie[1] : "";
                            }
                        }

                        // Only counted once requestType is already POST, which the request line
                        // sets before the headers arrive; int.Parse throws on a non-number, and
                        // the outer catch then handles it.
                        if (recievedString.StartsWith("Content-Length: ", StringComparison.OrdinalIgnoreCase) && request.requestType.Equals("POST")) {
                            
                            contentLength = int.Parse(recievedString.Substring(16));
                        }

                        // The blank line ends the header block.
                        if (recievedString.Equals("")) {
                            
                            if (request.requestType.Equals("POST")) {
                                char[] contentChars = new char[contentLength];
                                int read = 0, n = 1;
                                // Content-Length counts bytes but Read returns chars, so reading
                                // stops when the chars read so far encode to that many bytes or
                                // when Read returns 0. For example, with UTF-8 the body "a=é" is 3
                                // chars but 4 bytes: the buffer holds 4, and after 3 chars the
                                // byte count reaches 4.
                                while (n > 0 && request.streamReader.CurrentEncoding.GetByteCount(contentChars, 0, read) < contentLength)
                                    read += n = request.streamReader.Read( contentChars, read, contentLength - read );
                            
                                request.content = new String(contentChars, 0, read).Trim();
                                string[] requestParams = request.content.Split('&');
                                for (int i = 0; i < requestParams.Length; i++) {
                                    // Unlike the query string, pairs here must have exactly one
                                    // '=': "a" and "a=b=c" are both dropped.
                                    string[] keyValue = requestParams[i].Split('=');
                                    if (keyValue.Length == 2) {
                                        string key = WebUtility.UrlDecode(keyValue[0]);
                                        string value = WebUtility.UrlDecode(keyValue[1]);
                                        request.parameters[key] = value;
                                    }
                                }
                            }

                            // The handler receives a non-null string even without a query.
                            if (request.parametersToParse==null) request.parametersToParse = "";
                            byte[] responseBytes = EmbeddedServer1.server.clientHandler.handleRequest(request.requestType, request.url, request.parameters, request.cookies,pr,ref request);
                            request.streamWriter.Write(responseBytes);
                            // The writer is closed before the socket; the finally block then
                            // closes the socket again.
                            request.streamWriter.Close();
                            clientRequestSocket.Close();
                            break;
                        } else if (recievedString.StartsWith("GET") || recievedString.StartsWith("POST")) {
                            // A request line such as "GET /a.html?x=1 HTTP/1.1" splits into
                            // method, target and version; a line with no space makes req[1] throw,
                            // which the outer catch logs.
                            string[] req = recievedString.Split(' ');
                            request.requestType = req[0];
                            request.url = req[1];
                            // "/p.php?id=5&x" becomes url "/p.php" with id="5" and x="".
                            int urlEnd = request.url.IndexOf("?");
                            if (urlEnd >= 0) {
                                request.parametersToParse = request.url.Substring(urlEnd + 1);
                                request.url = request.url.Substring(0,urlEnd);
                                
                                string[] requestParams = request.parametersToParse.Split('&');
                                for (int i = 0; i < requestParams.Length; i++) {
                                    string[] keyValue = requestParams[i].Split('=');
                                    // A key without '=' gets an empty value, and the value stops
                                    // at a second '='.
                                    string key = WebUtility.UrlDecode(keyValue[0]);
                                    string value = "";
                                    if (keyValue.Length>1)
                                        value = WebUtility.UrlDecode(keyValue[1]);
                                    request.parameters[key] = value;
                                }
                            }
                        }
                        
                    }
                    
                }catch (Exception e) {
                    Console.WriteLine("Error Start Web Server {0}",e);
                } finally {
                    clientRequestSocket.Close();
                }
            }
        }
    }
     

    interface HttpRequestHandler {
        byte[] handleRequest(string type, string url, Hashtable parameters, Hashtable cookies, MainForm pr, ref eWeb p);
    }

    public struct eWeb {
        public Socket mySocket;
        public NetworkStream networkStream;
        public BinaryWriter streamWriter;
        public StreamReader streamReader;
        public Hashtable parameters, cookies;
        public string requestType, url, Referer, content, parametersToParse, extension, t_html, header_c;
    }

    class MyRequestHandler : HttpRequestHandler {
        

        /// <summary>
        /// Both paths are made absolute and compared by prefix, ignoring case; if GetFullPath
        /// throws, the file counts as outside the folder.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string filePath)
        {
            try {
                string root = Path.GetFullPath(baseFolder);
                string full = Path.GetFullPath(filePath);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Serialises an image to bytes through ImageConverter.
        /// </summary>
        byte[] ImageToByte(System.Drawing.Image img)
        {
          var converter = new System.Drawing.ImageConverter();
          return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        /// <summary>
        /// Maps the url to a response. If path_Web is longer than one character, the file is served
        /// from disk, or a 404 if it is missing or resolves outside that folder. Otherwise MainForm
        /// generates the body from the extension.
        /// </summary>
        public byte[] handleRequest(string type, string url, Hashtable parameters, Hashtable cookies,MainForm pr, ref eWeb p) {
            Response response = new Response();
            ServerConfig cf = new ServerConfig();
            string contentType=null;
            
            // An empty path or "/" becomes "/index.html".
            if (url.Length<=1) url="/index.html";

            // The leading slash is dropped and the rest is joined to path_Web with no separator
            // added: "C:\web\" and "/css/a.css" give "C:\web\css/a.css".
            string fileName = pr.path_Web + url.Substring(1);

            // The last dot in the whole path sets the extension, so a dot in a folder name with
            // none in the file name also counts.
            int dot=fileName.LastIndexOf('.');
            p.extension="";
            if (dot>=0) {
                p.extension= fileName.Substring(dot);
                // An unknown extension, .php included, gives "" and falls back to text/html.
                contentType = cf.getMime(p.extension);
                if (contentType.Equals(""))
                    contentType = "text/html";
                response.setContentType(contentType);
            }

            // A path with no dot at all also becomes text/html.
            if (contentType==null) contentType = "text/html";
            response.setContentType(contentType);
            
            if (pr.path_Web.Length>1) {
                if (IsInsideFolder(pr.path_Web, fileName) && System.IO.File.Exists(fileName)) {
                    // Text types are read as a string. For .php with content, Decoder_G can
                    // rewrite p.t_html through the ref before it is added to the body.
                    if (contentType.StartsWith("text")) {
                        StreamReader sr=System.IO.File.OpenText(fileName);
                        p.t_html = sr.ReadToEnd();
                        if ((p.extension == ".php") && (p.t_html.Length>1))
                            pr.Decoder_G(ref p,pr); 
                        response.addContent(p.t_html);
                        sr.Close();
                    } else {
                        // Every other type is read as raw bytes; setBinaryContent makes getBytes
                        // send them in place of the text body.
                        BinaryReader r = new BinaryReader(System.IO.File.Open(fileName, System.IO.FileMode.Open,System.IO.FileAccess.Read ));
                        byte[] FileContents= new byte[r.BaseStream.Length];
                        r.Read(FileContents, 0, (int)r.BaseStream.Length);
                        response.setBinaryContent(FileContents);
                        r.Close();
                    }
                } else return response.responseNotFound(WebUtility.HtmlEncode(url));

            } else {
                // Every extension except .ico has Decoder_All fill p.t_html; .ico sends an empty
                // body.
                p.t_html="";
                switch (p.extension) {
                    case ".php":
                        pr.Decoder_All(ref p,pr);
                        break;
                    case ".csv":
                        pr.Decoder_All(ref p,pr);
                        break;
                    case ".ico":
                        p.t_html="";
                        break;
                    case ".html":
                        pr.Decoder_All(ref p,pr);
                        break;

                    default:
                        pr.Decoder_All(ref p,pr);
                        break;
                }

                p.header_c="";
                if (p.header_c.Length>1) response.setHeader_c(p.header_c);
                response.addContent(p.t_html);
            }
        
            return response.responseOk();
        }
    }
    

    /// <summary>
    /// Collects headers and either a text body or binary bytes for one reply; each status method
    /// appends to headers, so each instance builds a single response.
    /// </summary>
    public class Response {
        private System.Text.StringBuilder headers;
        private System.Text.StringBuilder body;
        private string contentType;
        private byte [] bytes;
        private System.Collections.Generic.List<string> cookies;
        private string header_c;


        public Response() {
            headers = new System.Text.StringBuilder();
            body = new System.Text.StringBuilder();
            // setContentType replaces this default.
            contentType  = "text/html; charset=utf-8";
            cookies = new System.Collections.Generic.List<string>();
        }

        public void setCookie( string name, string val ) {
            cookies.Add("Set-Cookie: " + name + "=" + val + "; path=/\n");
        }

        
        public void addContent( string content ) {
            body.Append(content);
        }

        public void addHeaders( string headers ) {
            this.headers.Append(headers);
        }

        /// <summary>
        /// Appends the status line, Content-Type and Connection: close; getBytes adds the blank
        /// line that ends the header block. The result is null if encoding throws.
        /// </summary>
        public byte[] responseOk() {
            byte[] response=null;
            
            headers.Append("HTTP/1.1 200 OK\r\n");
            headers.Append("Content-Type: ");
            headers.Append(contentType);
            
            headers.Append("\r\n");
            headers.Append("Connection: close\r\n");

            try {
                response = getBytes();
            } catch (Exception e) {
                 System.Console.Error.WriteLine("Error getting bytes: " + e.ToString());
            }       

            return response;

        }
        
        /// <summary>
        /// When binary bytes are set, the text body is left out. For example, 60 header bytes and a
        /// 1000-byte file make a 1060-byte array with the file at offset 60.
        /// </summary>
        private byte [] getBytes() {
            byte[] response=null;
            headers.Append("\r\n");
            UTF8Encoding encoding = new UTF8Encoding();
            try {
                if(bytes != null) { 
                    byte[] headerBytes = encoding.GetBytes(headers.ToString());
                    byte[] result = new byte[headerBytes.Length + bytes.Length];
                    int i;
                    for( i=0; i<headerBytes.Length; i++)
                        result[i] = headerBytes[i];
                    for( i=0; i<bytes.Length; i++)
                        result[i+headerBytes.Length] = bytes[i];

                    response = result;
                } else {
                    // In text mode the body is appended to the headers and the whole reply is
                    // UTF-8 encoded at once.
                    response = encoding.GetBytes(headers.Append(body.ToString()).ToString());
                }
       
            } catch( Exception e ) {
                System.Console.Error.WriteLine("Error getting bytes: " + e.ToString());
            }
        
            return response;
        }

        /// <summary>
        /// Writes neither Content-Type nor Connection, and the status line ends with "\n" alone.
        /// </summary>
        public byte[] responseError( Exception e ) {
            
            headers.Append("HTTP/1.1 500 ");
            headers.Append( e.Message );
            headers.Append("\n");
            body.Append("<html><body><h1><p>500 Internal server error</p></h1>");
            body.Append( e.Message );
            body.Append("</body></html>");

            return getBytes();
        }

        /// <summary>
        /// The handler HTML-encodes the url before passing it in.
        /// </summary>
        public byte [] responseNotFound(string url ) {
            headers.Append("HTTP/1.1 404 Resource not found\n");
            body.Append("<html><body><h1><p>404 Resource not found</p></h1>");
            body.Append(url);
            body.Append("</body></html>");
            
            return getBytes();
        }

         public void setContentType( string contentType ) {
            this.contentType = contentType;
        }
        public void setBinaryContent( byte [] bytes ) {
            this.bytes = bytes;
        }
        public void setHeader_c( string header_c ) {
            this.header_c = header_c;
        }
    }
    
     /// <summary>
     /// Extension keys include the leading dot and use the Hashtable's default case-sensitive
     /// comparer, so ".PNG" is not found.
     /// </summary>
     class ServerConfig {
        System.Collections.Hashtable mimes;

        public ServerConfig() {
            mimes = new System.Collections.Hashtable();
            mimes.Add(".png","image/png");
            mimes.Add(".jpg","image/jpeg");
            mimes.Add(".gif","image/gif");
            mimes.Add(".xml","text/xml");
            mimes.Add(".css","text/css");
            mimes.Add(".bmp","image/bmp");
            mimes.Add(".js","text/javascript");
            mimes.Add(".html","text/html");
            mimes.Add(".csv","text/csv");
            mimes.Add(".ico","image/vnd-microsoft-ico");
        }

        /// <summary>
        /// Returns "" for an extension not in the table, which callers treat as text/html.
        /// </summary>
        public string getMime(string mime) {
            if (mimes.ContainsKey(mime))
                return (string)mimes[mime];
            else return "";
        }
    }
    
}
