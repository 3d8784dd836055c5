// Stand-in for a weighing scale, used for trying and testing the program. It is not the real
// device: it speaks the program's TCP protocol (see scale-protocol.md) and keeps pushed data in
// memory only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ScaleStub
{
    public class ScaleServer
    {
        // Reply limits: the client parses a reply into a 20 KB buffer, and keeps the length in a
        // short, so replies stay small.
        public const int MaxRowsPerReply = 5;
        public const int MaxReplyBytes = 8 * 1024;

        // Key field of each push command's rows (null: handled specially).
        static readonly Dictionary<int, string[]> Keys = new Dictionary<int, string[]>
        {
            { 148, new[] { "class_no", "iIndex" } },   // hotkeys
            { 150, new[] { "keyID" } },                // extra info
            { 151, new[] { "class_no" } },             // classes
            { 152, new[] { "plu_code" } },             // items
            { 155, new[] { "keyID" } },                // parameters (no pull)
            { 156, new[] { "code" } },                 // code rules
            { 157, new[] { "label_no" } },             // label codes
        };

        readonly object sync = new object();
        readonly Dictionary<int, List<JObject>> tables = new Dictionary<int, List<JObject>>();
        readonly Dictionary<short, List<JToken>> labels = new Dictionary<short, List<JToken>>();
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly List<TcpClient> clients = new List<TcpClient>();
        List<JToken> records = new List<JToken>();
        volatile bool running;

        public void Start(string ip, int port, int dataPort, string recordsFile)
        {
            if (!string.IsNullOrEmpty(recordsFile))
            {
                records = JArray.Parse(File.ReadAllText(recordsFile, Encoding.UTF8)).ToList();
                Log("loaded " + records.Count + " sales records from " + recordsFile);
            }
            foreach (int k in Keys.Keys) tables[k] = new List<JObject>();
            running = true;
            var addr = IPAddress.Parse(ip);
            Listen(addr, dataPort, true);
            if (port != dataPort) Listen(addr, port, false);
            Log("scale stand-in listening on " + ip + ": probe port " + port + ", data port " + dataPort);
        }

        public void Stop()
        {
            running = false;
            lock (sync)
            {
                foreach (var l in listeners) l.Stop();
                foreach (var c in clients) c.Close();
                listeners.Clear();
                clients.Clear();
            }
        }

        void Listen(IPAddress addr, int port, bool serve)
        {
            var l = new TcpListener(addr, port);
            l.Start();
            lock (sync) listeners.Add(l);
            var t = new Thread(() =>
            {
                while (running)
                {
                    TcpClient c;
                    try { c = l.AcceptTcpClient(); } catch { break; }
                    if (!serve) { Log("probe connection on port " + port); c.Close(); continue; }
                    lock (sync) clients.Add(c);
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true };
            t.Start();
        }

        // One connection carries one job: frame after frame until the client closes.
        void Serve(TcpClient c)
        {
            string who = c.Client.RemoteEndPoint.ToString();
            Log("connection from " + who);
            try
            {
                NetworkStream s = c.GetStream();
                byte[] frame;
                while ((frame = ReadFrame(s)) != null)
                {
                    byte[] reply = Handle(frame);
                    if (reply != null) s.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception ex)
            {
                if (running && !(ex is IOException || ex is ObjectDisposedException || ex is SocketException))
                    Log("error on " + who + ": " + ex);
            }
            finally
            {
                lock (sync) clients.Remove(c);
                c.Close();
                Log("closed " + who);
            }
        }

        // A frame: 0x02, LEN (u16 LE), LEN + 6 more bytes (total LEN + 9). Bytes before a 0x02
        // are skipped. Returns null once the client has closed.
        static byte[] ReadFrame(Stream s)
        {
            int b;
            while ((b = s.ReadByte()) != 0x02)
            {
                if (b < 0) return null;
                Log("skipped stray byte 0x" + b.ToString("X2"));
            }
            byte[] len = new byte[2];
            if (!ReadFull(s, len, 0, 2)) return null;
            int total = (len[0] | len[1] << 8) + 9;
            byte[] f = new byte[total];
            f[0] = 0x02; f[1] = len[0]; f[2] = len[1];
            return ReadFull(s, f, 3, total - 3) ? f : null;
        }

        static bool ReadFull(Stream s, byte[] buf, int off, int count)
        {
            while (count > 0)
            {
                int n = s.Read(buf, off, count);
                if (n <= 0) return false;
                off += n; count -= n;
            }
            return true;
        }

        /// <summary>Handles one whole frame and returns the bytes to send back (or null).</summary>
        public byte[] Handle(byte[] f)
        {
            int cmd = f[5] | f[6] << 8;
            if (cmd >= 0x100)
            {
                int index = f.Length >= 19 ? BitConverter.ToInt32(f, 15) : 0;
                short labNo = f.Length >= 21 ? BitConverter.ToInt16(f, 19) : (short)0;
                return Pull(cmd, index, labNo);
            }
            byte first = f.Length > 14 ? f[14] : (byte)0;
            string text = f.Length > 17 ? DecodePayload(f, 15, f.Length - 17) : "";
            Log("push cmd=" + cmd + " first=" + first + " json=" + text);
            if (text.Trim().Length == 0)
            {
                Log("  no payload (cmd " + cmd + "): acknowledged");
                return new byte[] { 0x06 };
            }
            JArray rows;
            try { rows = JArray.Parse(text); }
            catch (JsonException ex)
            {
                Log("  payload is not a JSON array, not acknowledged: " + ex.Message);
                return null;
            }
            lock (sync) Store(cmd, first == 1, rows);
            return new byte[] { 0x06 };
        }

        void Store(int cmd, bool first, JArray rows)
        {
            if (cmd == 149)
            {
                // Label layers carry their label number in labNo; the first frame of a job
                // clears the layers held for that number, later frames add to them.
                var nos = rows.Select(r => (short)(r.Type == JTokenType.Object ? (int?)r["labNo"] ?? 0 : 0)).ToList();
                if (first)
                    foreach (short n in nos.Distinct()) labels[n] = new List<JToken>();
                for (int i = 0; i < rows.Count; i++)
                {
                    if (!labels.ContainsKey(nos[i])) labels[nos[i]] = new List<JToken>();
                    labels[nos[i]].Add(rows[i]);
                }
                Log("  label " + string.Join(",", nos.Distinct()) + ": now " +
                    string.Join(",", nos.Distinct().Select(n => labels[n].Count)) + " layers");
                return;
            }
            if (cmd == 154)
            {
                // Sets status of items already held; unknown items are ignored.
                foreach (JObject r in rows.OfType<JObject>())
                {
                    JObject item = tables[152].FirstOrDefault(p => (string)p["plu_code"] == (string)r["plu_code"]);
                    if (item == null) Log("  item " + r["plu_code"] + " not held, status ignored");
                    else { item["status"] = r["status"]; Log("  item " + r["plu_code"] + " status=" + r["status"]); }
                }
                return;
            }
            string[] key;
            if (!Keys.TryGetValue(cmd, out key))
            {
                Log("  command " + cmd + " is not kept by the stand-in (acknowledged only)");
                return;
            }
            List<JObject> table = tables[cmd];
            foreach (JObject r in rows.OfType<JObject>())
            {
                int at = table.FindIndex(o => KeyOf(o, key) == KeyOf(r, key));
                if (at >= 0) table[at] = r; else table.Add(r);
                if (cmd == 155) Log("  parameter " + r["keyID"] + " = " + r["keyValue"]);
            }
            Log("  command " + cmd + ": " + table.Count + " rows held");
        }

        static string KeyOf(JObject o, string[] fields)
        {
            return string.Join("\u0001", fields.Select(k => (string)o[k] ?? ""));
        }

        // Pull reply: 0x06, FL (u16 LE), next index (u32 LE), FL bytes of UTF-8 JSON, 00 00.
        byte[] Pull(int cmd, int index, short labNo)
        {
            List<JToken> source;
            lock (sync)
            {
                switch (cmd)
                {
                    case 404: source = tables[148].Cast<JToken>().ToList(); break;
                    case 405: source = labels.ContainsKey(labNo) ? labels[labNo].ToList() : new List<JToken>(); break;
                    case 406: source = tables[150].Cast<JToken>().ToList(); break;
                    case 407: source = tables[151].Cast<JToken>().ToList(); break;
                    case 408: source = tables[152].Cast<JToken>().ToList(); break;
                    case 409: source = records.ToList(); break;
                    case 412: source = tables[156].Cast<JToken>().ToList(); break;
                    case 413: source = tables[157].Cast<JToken>().ToList(); break;
                    default: source = new List<JToken>(); Log("  unknown pull command " + cmd); break;
                }
            }
            var batch = new JArray();
            byte[] json = new byte[0];
            for (int i = Math.Max(index, 0); i < source.Count && batch.Count < MaxRowsPerReply; i++)
            {
                batch.Add(source[i].DeepClone());
                byte[] next = Encoding.UTF8.GetBytes(batch.ToString(Formatting.None));
                if (next.Length > MaxReplyBytes && batch.Count > 1) { batch.RemoveAt(batch.Count - 1); break; }
                json = next;
            }
            int nextIndex = index + batch.Count;
            Log("pull cmd=" + cmd + " index=" + index + (cmd == 405 ? " labNo=" + labNo : "") +
                " -> " + batch.Count + " rows, FL=" + json.Length + ", next=" + nextIndex +
                (batch.Count > 0 ? " json=" + batch.ToString(Formatting.None) : ""));
            byte[] r = new byte[json.Length + 9];
            r[0] = 0x06;
            r[1] = (byte)json.Length; r[2] = (byte)(json.Length >> 8);
            BitConverter.GetBytes(nextIndex).CopyTo(r, 3);
            json.CopyTo(r, 7);
            return r;
        }

        // The client encodes pushes with the system's default code page; strict UTF-8 first,
        // then a lenient decode with a warning.
        static string DecodePayload(byte[] f, int off, int count)
        {
            int end = off + count;
            while (end > off && f[end - 1] == 0) end--;   // tolerate padding zeros
            try { return new UTF8Encoding(false, true).GetString(f, off, end - off); }
            catch (DecoderFallbackException)
            {
                Log("  warning: payload is not valid UTF-8 (legacy code page?), decoded leniently");
                return Encoding.UTF8.GetString(f, off, end - off);
            }
        }

        static readonly object logLock = new object();
        static void Log(string line)
        {
            lock (logLock)
            {
                Console.Out.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
                Console.Out.Flush();
            }
        }
    }
}
