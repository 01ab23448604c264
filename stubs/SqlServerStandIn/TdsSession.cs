// Stand-in for SQL Server: one client connection speaking TDS 7.4, as SqlClient (Mono's included)
// sends it with encryption off. It answers PRELOGIN (encryption not supported) and LOGIN7 (any user
// and password), runs SQL batches and sp_executesql calls with TSqlRunner, and sends back result
// sets (COLMETADATA and ROW tokens), DONE row counts and ERROR tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one client connection as a TDS server. Run reads whole messages, which ReadMessage
    /// assembles from packets, and answers each one through Send, which splits the built reply into
    /// packets of the fixed PacketSize. PRELOGIN and LOGIN7 get fixed answers. SQL batches and
    /// sp_executesql calls go to the TSqlRunner under a lock on it, and Execute turns its
    /// StatementResult list into COLMETADATA, ROW and DONE tokens, with an ERROR token on failure.
    /// Unlike SQL Server, this stub never checks the login: any user name and password are
    /// accepted.
    /// </summary>
    public class TdsSession
    {
        // Packet types
        private const byte SqlBatch = 0x01, Rpc = 0x03, TabularResult = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        // DONE status bits
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        private const int PacketSize = 4096;
        // SQL_Latin1_General_CP1_CI_AS
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        private readonly TcpClient _client;
        private readonly Stream _stream;
        private readonly TSqlRunner _runner;
        private byte _packetId;

        public TdsSession(TcpClient client, TSqlRunner runner)
        {
            _client = client;
            _stream = client.GetStream();
            _runner = runner;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case PreLogin: SendPreLogin(); break;
                        case Login7: SendLoginAck(); break;
                        case SqlBatch: RunBatch(message); break;
                        case Rpc: RunRpc(message); break;
                        case Attention: Send(w => Done(w, 0xFD, DoneAttention, 0, 0)); break;
                        default: Send(w => { Error(w, new SqlServerError(50000, "The stand-in does not take TDS messages of type " + type + ".")); Done(w, 0xFD, DoneError, 0, 0); }); break;
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                _client.Close();
            }
        }

        // ---- requests ----

        private void SendPreLogin()
        {
            // Options VERSION, ENCRYPTION, INSTOPT, THREADID, MARS: 5 headers of 5 bytes and a terminator,
            // then their data. ENCRYPTION is 2: not supported, so the login and all else go in clear.
            byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            Send(w =>
            {
                int offset = data.Length * 5 + 1;
                for (int i = 0; i < data.Length; i++)
                {
                    w.Write((byte)i);
                    WriteBigEndian(w, (ushort)offset);
                    WriteBigEndian(w, (ushort)data[i].Length);
                    offset += data[i].Length;
                }
                w.Write((byte)0xFF);
                foreach (var d in data) w.Write(d);
            });
        }

        private void SendLoginAck()
        {
            Send(w =>
            {
                // The stub always reports the same database, whatever database the login asked
                // for, unlike SQL Server, which switches to the requested database or the login's
                // default one.
                EnvChange(w, 1, "MEDICARE", "master");
                Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)Collation.Length); b.Write(Collation); b.Write((byte)0); });
                // The packet size is always 4096, whatever size the client asks for, whereas SQL
                // Server takes the requested size within its limits.
                EnvChange(w, 4, PacketSize.ToString(), PacketSize.ToString());
                Token(w, 0xAD, b =>
                {
                    b.Write((byte)1);                          // SQL interface
                    b.Write(new byte[] { 0x74, 0, 0, 0x04 });  // TDS 7.4
                    BVarChar(b, "Microsoft SQL Server");
                    b.Write(new byte[] { 15, 0, 0x07, 0xD0 }); // 15.0.2000
                });
                Done(w, 0xFD, 0, 0, 0);
            });
        }

        private void RunBatch(byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0); // ALL_HEADERS: total length first
            string sql = Encoding.Unicode.GetString(message, headers, message.Length - headers);
            Execute(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), false, null);
        }

        // An RPC call to sp_executesql: the statement, the declaration of its parameters, then the parameters.
        private void RunRpc(byte[] message)
        {
            var r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
            ushort nameLength = r.ReadUInt16();
            string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : new string(r.ReadChars(nameLength));
            r.ReadUInt16(); // option flags
            var values = new List<object>();
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var defaulted = new List<string>();
            SqlServerError error = null;
            try
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    string name = new string(r.ReadChars(r.ReadByte()));
                    byte status = r.ReadByte();
                    object value = ReadValue(r);
                    values.Add(value);
                    if (name != "") parameters[name] = value;
                    if ((status & 0x02) != 0) defaulted.Add(name); // sent as "default": no value given
                }
            }
            catch (SqlServerError e)
            {
                error = e;
            }
            if (error == null && (procedure.ToLowerInvariant() != "sp_executesql" || values.Count < 1 || !(values[0] is string)))
            {
                // SQL Server runs any stored procedure, but here only sp_executesql is known, and
                // every other name gets error 2812.
                error = new SqlServerError(2812, "Could not find stored procedure '" + procedure + "'.");
            }
            string declaration = values.Count > 1 ? values[1] as string ?? "" : "";
            foreach (Match m in Regex.Matches(declaration, @"@\w+"))
            {
                if (error == null && (!parameters.ContainsKey(m.Value) || defaulted.Contains(m.Value)))
                {
                    error = new SqlServerError(8178, "The parameterized query '(" + declaration + ")' expects the parameter '" + m.Value + "', which was not supplied.");
                }
            }
            Execute(error == null ? (string)values[0] : null, parameters, true, error);
        }

        // Reads one RPC parameter's TYPE_INFO and value.
        private static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // VARCHAR
                case 0xAF: // CHAR
                    ushort max = r.ReadUInt16();
                    r.ReadBytes(5); // collation
                    byte[] bytes = max == 0xFFFF ? ReadPlp(r) : ReadShortBytes(r);
                    if (bytes == null) return null;
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                case 0x6F: // DATETIMN
                    r.ReadByte(); // maximum length
                    byte length = r.ReadByte();
                    if (length == 0) return null;
                    byte[] v = r.ReadBytes(length);
                    if (type == 0x68) return v[0] != 0 ? 1L : 0L;
                    if (type == 0x26) return length == 1 ? v[0] : length == 2 ? BitConverter.ToInt16(v, 0) : length == 4 ? BitConverter.ToInt32(v, 0) : BitConverter.ToInt64(v, 0);
                    if (type == 0x6D) return length == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                    var date = length == 4
                        ? Epoch.AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2))
                        : Epoch.AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(BitConverter.ToUInt32(v, 4) * 10 / 3.0);
                    return date.ToString(TSqlRunner.DateTimeFormat);
            }
            // SQL Server accepts parameters of every TDS type, but this stub reads only character,
            // integer, bit, float and datetime ones, and any other type fails the whole call.
            throw new SqlServerError(50000, "The stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
        }

        private static byte[] ReadShortBytes(BinaryReader r)
        {
            ushort length = r.ReadUInt16();
            return length == 0xFFFF ? null : r.ReadBytes(length);
        }

        // Partially length-prefixed: total length (or all ones for NULL), then chunks until one of length 0.
        private static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var all = new MemoryStream();
            int chunk;
            while ((chunk = r.ReadInt32()) != 0) all.Write(r.ReadBytes(chunk), 0, chunk);
            return all.ToArray();
        }

        // ---- answers ----

        private void Execute(string sql, Dictionary<string, object> parameters, bool rpc, SqlServerError error)
        {
            var results = new List<StatementResult>();
            if (error == null)
            {
                lock (_runner)
                {
                    try { _runner.Run(sql, parameters, results); }
                    catch (SqlServerError e) { error = e; }
                }
            }
            if (error != null) Console.Error.WriteLine("error " + error.Number + ": " + error.Message);
            Send(w =>
            {
                byte done = rpc ? (byte)0xFF : (byte)0xFD; // DONEINPROC inside an RPC
                foreach (var result in results)
                {
                    if (result.Names != null) ResultSet(w, result);
                    Done(w, done, (ushort)(DoneMore | (result.Count >= 0 ? DoneCount : 0)), result.Command, Math.Max(result.Count, 0));
                }
                if (error != null) Error(w, error);
                ushort status = error != null ? DoneError : (ushort)0;
                if (rpc)
                {
                    w.Write((byte)0x79); // RETURNSTATUS
                    w.Write(error != null ? 1 : 0);
                    Done(w, 0xFE, status, 0, 0);
                }
                else
                {
                    Done(w, 0xFD, status, 0, 0);
                }
            });
        }

        private static void ResultSet(BinaryWriter w, StatementResult result)
        {
            w.Write((byte)0x81); // COLMETADATA
            w.Write((ushort)result.Names.Length);
            for (int i = 0; i < result.Names.Length; i++)
            {
                w.Write(0);            // user type
                w.Write((ushort)0x01); // flags: nullable
                switch (result.Types[i])
                {
                    case "int": w.Write((byte)0x26); w.Write((byte)4); break;
                    case "bigint": w.Write((byte)0x26); w.Write((byte)8); break;
                    case "float": w.Write((byte)0x6D); w.Write((byte)8); break;
                    case "datetime": w.Write((byte)0x6F); w.Write((byte)8); break;
                    // The stub describes every column that is not int, bigint, float or datetime
                    // as nvarchar(4000), and WriteValue cuts longer text to 4000 characters. SQL
                    // Server instead describes the column's real type and sends nvarchar(max)
                    // values whole.
                    default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                }
                BVarChar(w, result.Names[i]);
            }
            foreach (var row in result.Rows)
            {
                w.Write((byte)0xD1); // ROW
                for (int i = 0; i < row.Length; i++) WriteValue(w, result.Types[i], row[i] is DBNull ? null : row[i]);
            }
        }

        private static void WriteValue(BinaryWriter w, string type, object value)
        {
            if (type == "nvarchar")
            {
                if (value == null) { w.Write((ushort)0xFFFF); return; }
                string text = value is double ? ((double)value).ToString(System.Globalization.CultureInfo.InvariantCulture) : value.ToString();
                byte[] bytes = Encoding.Unicode.GetBytes(text.Length > 4000 ? text.Substring(0, 4000) : text);
                w.Write((ushort)bytes.Length);
                w.Write(bytes);
                return;
            }
            if (value == null) { w.Write((byte)0); return; }
            switch (type)
            {
                case "int": w.Write((byte)4); w.Write(Convert.ToInt32(value)); break;
                case "bigint": w.Write((byte)8); w.Write(Convert.ToInt64(value)); break;
                case "float": w.Write((byte)8); w.Write(Convert.ToDouble(value)); break;
                case "datetime":
                    DateTime date = DateTime.Parse(value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    w.Write((byte)8);
                    w.Write((date.Date - Epoch).Days);
                    w.Write((uint)(date.TimeOfDay.TotalMilliseconds * 3 / 10)); // 1/300 of a second
                    break;
            }
        }

        private static void Done(BinaryWriter w, byte token, ushort status, byte command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)command);
            w.Write(count);
        }

        private static void Error(BinaryWriter w, SqlServerError error)
        {
            Token(w, 0xAA, b =>
            {
                b.Write(error.Number);
                b.Write((byte)1);  // state
                // State, class and line are always 1, 16 and 1 here, where SQL Server reports the
                // values belonging to the error raised.
                b.Write((byte)16); // class: an error the user can correct
                b.Write((ushort)error.Message.Length);
                b.Write(Encoding.Unicode.GetBytes(error.Message));
                BVarChar(b, "SqlServerStandIn");
                BVarChar(b, "");
                b.Write(1); // line
            });
        }

        private static void EnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
        {
            Token(w, 0xE3, b => { b.Write(type); BVarChar(b, newValue); BVarChar(b, oldValue); });
        }

        // A token whose body is preceded by its length in two bytes.
        private static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            var buffer = new MemoryStream();
            body(new BinaryWriter(buffer));
            w.Write(token);
            w.Write((ushort)buffer.Length);
            w.Write(buffer.ToArray());
        }

        private static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        private static void WriteBigEndian(BinaryWriter w, ushort value)
        {
            w.Write((byte)(value >> 8));
            w.Write((byte)value);
        }

        // ---- packets: an 8-byte header (type, status, big-endian length, ...) then data ----

        private byte[] ReadMessage(out byte type)
        {
            type = 0;
            var message = new MemoryStream();
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] data = ReadExactly(length - 8);
                if (data == null) return null;
                message.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray(); // end of message
            }
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        private void Send(Action<BinaryWriter> write)
        {
            var buffer = new MemoryStream();
            write(new BinaryWriter(buffer));
            byte[] data = buffer.ToArray();
            int offset = 0;
            do
            {
                int length = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + length == data.Length;
                var packet = new byte[length + 8];
                packet[0] = TabularResult;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = ++_packetId;
                Array.Copy(data, offset, packet, 8, length);
                _stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < data.Length);
        }
    }
}
