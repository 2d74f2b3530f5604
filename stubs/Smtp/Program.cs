// Stands in for the SMTP server the back office sends mail through (MAIL test, DOC_COLLECTIONS).
// Usage: dotnet Smtp.dll <port> <folder>
// Listens on 127.0.0.1:<port> (plain SMTP, no TLS), accepts EHLO/HELO, AUTH LOGIN/PLAIN (any
// user and password), MAIL FROM, RCPT TO, DATA, RSET, NOOP and QUIT, and writes each message to
// <folder> as <time>-<n>.eml: the message as received, preceded by the envelope headers
// X-Envelope-From, X-Envelope-To (one per recipient) and X-Envelope-User (the AUTH user, if any).
// A file appears under its .eml name only once it is complete.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Smtp
{
    public static class Program
    {
        // Latin-1 maps each byte to one char and back, so 8-bit message bodies are kept as sent.
        private static readonly Encoding Bytes = Encoding.Latin1;
        private static string _folder;
        private static int _counter;

        public static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: Smtp <port> <folder>");
                return 2;
            }
            _folder = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(_folder);

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SMTP stand-in listening on 127.0.0.1:{0}, writing to {1}", port, _folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() => Serve(client));
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = 300000;
                    NetworkStream stream = client.GetStream();
                    var reader = new StreamReader(stream, Bytes);
                    var writer = new StreamWriter(stream, Bytes) { NewLine = "\r\n", AutoFlush = true };
                    Session(reader, writer);
                }
                catch (IOException)
                {
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }
        }

        private static void Session(StreamReader reader, StreamWriter writer)
        {
            string from = null, user = null;
            var recipients = new List<string>();
            writer.WriteLine("220 localhost SMTP stand-in ready");

            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string verb = line.Split(' ')[0].ToUpperInvariant();
                string argument = line.Length > verb.Length ? line.Substring(verb.Length + 1).Trim() : "";
                switch (verb)
                {
                    // EHLO leaves an open transaction and its recipients in place, where an SMTP
                    // server resets them as RSET does.
                    case "EHLO":
                        writer.WriteLine("250-localhost");
                        writer.WriteLine("250-AUTH LOGIN PLAIN");
                        writer.WriteLine("250 8BITMIME");
                        break;
                    case "HELO":
                        writer.WriteLine("250 localhost");
                        break;
                    // A second AUTH after a successful one is accepted again, where an SMTP server
                    // answers it with 503.
                    case "AUTH":
                        user = Authenticate(argument, reader, writer);
                        if (user != null)
                            writer.WriteLine("235 2.7.0 Authentication successful");
                        break;
                    case "MAIL":
                        // A MAIL during an open transaction silently starts a new one instead of
                        // getting a 503 reply.
                        from = Address(argument, "FROM:");
                        recipients.Clear();
                        writer.WriteLine(from == null ? "501 5.5.4 Syntax: MAIL FROM:<address>" : "250 2.1.0 Ok");
                        break;
                    case "RCPT":
                        string to = Address(argument, "TO:");
                        if (from == null)
                            writer.WriteLine("503 5.5.1 MAIL first");
                        else if (to == null)
                            writer.WriteLine("501 5.5.4 Syntax: RCPT TO:<address>");
                        else
                        {
                            recipients.Add(to);
                            writer.WriteLine("250 2.1.5 Ok");
                        }
                        break;
                    case "DATA":
                        if (recipients.Count == 0)
                        {
                            writer.WriteLine("503 5.5.1 RCPT first");
                            break;
                        }
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        string file = Store(from, recipients, user, ReadData(reader));
                        writer.WriteLine("250 2.0.0 Ok: queued as " + Path.GetFileNameWithoutExtension(file));
                        Console.WriteLine("{0}: from {1} to {2}", Path.GetFileName(file), from, string.Join(", ", recipients));
                        from = null;
                        recipients.Clear();
                        break;
                    case "RSET":
                        from = null;
                        recipients.Clear();
                        writer.WriteLine("250 2.0.0 Ok");
                        break;
                    case "NOOP":
                        writer.WriteLine("250 2.0.0 Ok");
                        break;
                    case "QUIT":
                        writer.WriteLine("221 2.0.0 Bye");
                        return;
                    default:
                        writer.WriteLine("502 5.5.2 Command not implemented");
                        break;
                }
            }
        }

        /// <summary>
        /// Accepts any credentials; returns the user name, or null after answering an error.
        /// </summary>
        private static string Authenticate(string argument, StreamReader reader, StreamWriter writer)
        {
            // Malformed base64 or a client's "*" cancel still decodes, to "" at worst, so it gives
            // the user "" and a 235 reply rather than a 501 or 535 rejection.
            string[] parts = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string mechanism = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
            if (mechanism == "PLAIN")
            {
                string response = parts.Length > 1 ? parts[1] : Challenge("", reader, writer);
                // authzid \0 authcid \0 password
                string[] fields = Decode(response).Split('\0');
                return fields.Length > 1 ? fields[1] : "";
            }
            if (mechanism == "LOGIN")
            {
                string name = parts.Length > 1 ? Decode(parts[1]) : Decode(Challenge("VXNlcm5hbWU6", reader, writer));
                Challenge("UGFzc3dvcmQ6", reader, writer);
                return name;
            }
            writer.WriteLine("504 5.5.4 Unrecognized authentication type");
            return null;
        }

        private static string Challenge(string text, StreamReader reader, StreamWriter writer)
        {
            writer.WriteLine("334 " + text);
            return reader.ReadLine() ?? "";
        }

        private static string Decode(string base64)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(base64.Trim()));
            }
            catch (FormatException)
            {
                return "";
            }
        }

        /// <summary>
        /// The address inside "FROM:&lt;a@b&gt; params" / "TO:&lt;a@b&gt;"; empty for the null sender.
        /// </summary>
        private static string Address(string argument, string prefix)
        {
            if (!argument.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                return null;
            string rest = argument.Substring(prefix.Length).Trim();
            int open = rest.IndexOf('<'), close = rest.IndexOf('>');
            if (open >= 0 && close > open)
                return rest.Substring(open + 1, close - open - 1);
            int space = rest.IndexOf(' ');
            return space < 0 ? rest : rest.Substring(0, space);
        }

        /// <summary>
        /// The message lines up to the lone ".", with dot-stuffing undone.
        /// </summary>
        private static string ReadData(StreamReader reader)
        {
            var data = new StringBuilder();
            string line;
            // A connection that closes before the lone "." ends the loop with ReadLine returning
            // null, so the partial message is still stored. An SMTP server drops such a
            // transaction instead.
            while ((line = reader.ReadLine()) != null && line != ".")
            {
                if (line.StartsWith(".."))
                    line = line.Substring(1);
                data.Append(line).Append("\r\n");
            }
            return data.ToString();
        }

        private static string Store(string from, List<string> recipients, string user, string data)
        {
            var head = new StringBuilder();
            head.Append("X-Envelope-From: <").Append(from).Append(">\r\n");
            foreach (string recipient in recipients)
                head.Append("X-Envelope-To: <").Append(recipient).Append(">\r\n");
            if (user != null)
                head.Append("X-Envelope-User: ").Append(user).Append("\r\n");

            string name = string.Format("{0:yyyyMMdd-HHmmss-fff}-{1}", DateTime.Now, Interlocked.Increment(ref _counter));
            string temporary = Path.Combine(_folder, name + ".tmp");
            string file = Path.Combine(_folder, name + ".eml");
            File.WriteAllText(temporary, head + data, Bytes);
            File.Move(temporary, file);
            return file;
        }
    }
}
