/*
 * Acts as a mail server for the site, so the tests can read every mail it sends. The constructor
 * starts listening, and a background loop accepts connections without end. Each connection is
 * served on its own task. Serve answers 250 to any command other than DATA and QUIT. On DATA it
 * keeps the lines up to a lone "." as one message. To searches the kept messages by their To
 * header text.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace SoltaTo.Tests
{
    /// <summary>
    /// A small SMTP listener on the port Web.config names (127.0.0.1:2525): it accepts every mail and
    /// keeps its text (headers and body) for the tests to read.
    /// </summary>
    public sealed class SmtpSink
    {
        /// <summary>
        /// A concurrent queue, because serving tasks add mails while test code reads them.
        /// </summary>
        private readonly ConcurrentQueue<string> _messages = new ConcurrentQueue<string>();
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 2525);

        public SmtpSink()
        {
            _listener.Start();
            // The accept loop never ends, so it listens for the life of the test process.
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient client = await _listener.AcceptTcpClientAsync();
                    _ = Task.Run(() => Serve(client));
                }
            });
        }

        /// <summary>The mails sent to an address so far.</summary>
        public string[] To(string address)
        {
            // This is a substring match. An empty address matches any mail with a "To: " header,
            // and a partial address matches longer ones too.
            return _messages.Where(m => m.Contains("To: " + address)).ToArray();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 sink");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only the first word decides the reply, and any arguments are ignored.
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        var text = new StringBuilder();
                        // Stops at the lone "." that ends a message, or at the end of the stream.
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            text.AppendLine(line);
                        }
                        _messages.Enqueue(text.ToString());
                        writer.WriteLine("250 kept");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        // Returning leaves the using block, which closes the connection.
                        return;
                    }
                    else
                    {
                        writer.WriteLine("250 ok");
                    }
                }
            }
        }
    }
}
