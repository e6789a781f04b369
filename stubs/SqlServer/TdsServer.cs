// Stand-in for SQL Server (stubs/): the subset of TDS that System.Data.SqlClient uses for the DA classes:
// PRELOGIN, LOGIN7 (any login), RPC calls of stored procedures and of sp_executesql, and attention.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        private const ushort SpExecuteSql = 10;

        private readonly Database _database;

        private readonly TcpListener _listener;

        public TdsServer(string schemaPath, int port)
        {
            _database = new Database(schemaPath);
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client = _listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte type;
                        byte[] data = ReadMessage(stream, out type);
                        var reply = new TdsWriter();
                        switch (type)
                        {
                            case 0x12: reply.PreLogin(); break;
                            case 0x10: reply.LoginAck(); break;
                            case 0x03: Rpc(data, reply); break;
                            case 0x06: reply.Done(0xFD, 0x0020, 0, 0); break;
                            default: reply.Error("Message type " + type + " is not supported."); reply.Done(0xFD, 0x0002, 0, 0); break;
                        }
                        reply.Send(stream);
                    }
                }
                catch (IOException) { }
            }
        }

        // Reads packets up to the one marked end of message; a message with the ignore bit is dropped.
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                stream.ReadExactly(header);
                type = header[0];
                var payload = new byte[(header[2] << 8 | header[3]) - 8];
                stream.ReadExactly(payload);
                message.Write(payload);
                if ((header[1] & 0x01) == 0)
                {
                    continue;
                }
                if ((header[1] & 0x02) == 0)
                {
                    return message.ToArray();
                }
                message.SetLength(0);
            }
        }

        private void Rpc(byte[] data, TdsWriter reply)
        {
            var reader = new BinaryReader(new MemoryStream(data));
            reader.ReadBytes(reader.ReadInt32() - 4);
            ushort nameLength = reader.ReadUInt16();
            string name = nameLength == 0xFFFF ? null : Ucs2(reader, nameLength);
            ushort procId = name == null ? reader.ReadUInt16() : (ushort)0;
            reader.ReadUInt16();
            var parameters = new List<RpcParameter>();
            while (reader.BaseStream.Position < data.Length)
            {
                parameters.Add(ReadParameter(reader));
            }
            if (name == null && procId == SpExecuteSql)
            {
                // The second sp_executesql parameter, the declaration list, is skipped unread, so
                // sent values are never checked against it as SQL Server checks them.
                _database.RunText((string)parameters[0].Value, parameters.Skip(2).ToList(), reply);
            }
            else
            {
                // Special procedure ids other than sp_executesql are not served and end as a
                // procedure that cannot be found, where SQL Server runs them.
                _database.RunProcedure(name ?? "proc id " + procId, parameters, reply);
            }
        }

        private static RpcParameter ReadParameter(BinaryReader reader)
        {
            var parameter = new RpcParameter();
            parameter.Name = Ucs2(reader, reader.ReadByte());
            parameter.Output = (reader.ReadByte() & 0x01) != 0;
            byte type = reader.ReadByte();
            int length;
            switch (type)
            {
                case 0xE7:
                    reader.ReadBytes(7);
                    length = reader.ReadUInt16();
                    parameter.Value = length == 0xFFFF ? null : Ucs2(reader, length / 2);
                    break;
                case 0x26:
                    reader.ReadByte();
                    length = reader.ReadByte();
                    parameter.Value = length == 0 ? null : (object)reader.ReadInt32();
                    break;
                case 0x6F:
                    reader.ReadByte();
                    length = reader.ReadByte();
                    parameter.Value = length == 0 ? null : (object)TdsWriter.Epoch.AddDays(reader.ReadInt32()).AddTicks(reader.ReadUInt32() * TimeSpan.TicksPerSecond / 300);
                    break;
                case 0x6C:
                    reader.ReadBytes(2);
                    byte scale = reader.ReadByte();
                    length = reader.ReadByte();
                    if (length == 0)
                    {
                        break;
                    }
                    bool positive = reader.ReadByte() == 1;
                    decimal magnitude = (decimal)new BigInteger(reader.ReadBytes(length - 1), isUnsigned: true) / TdsWriter.Pow10(scale);
                    parameter.Value = positive ? magnitude : -magnitude;
                    break;
                // Parameters of any type other than the four cases above are rejected, while SQL
                // Server accepts every TDS data type.
                default:
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2") + " is not supported.");
            }
            return parameter;
        }

        private static string Ucs2(BinaryReader reader, int characters)
        {
            return Encoding.Unicode.GetString(reader.ReadBytes(characters * 2));
        }
    }

    public class RpcParameter
    {
        public string Name;

        public bool Output;

        public object Value;
    }

    // A declared SQL type as the stand-in sends it: I int, D datetime, N decimal, S text.
    public class SqlType
    {
        public char Kind;

        public byte Precision;

        public byte Scale;

        public static SqlType Parse(string declared)
        {
            string name = declared.ToUpperInvariant();
            // tinyint, smallint and bigint all become a 4-byte int here, date types a datetime and
            // every other type text, where SQL Server keeps each declared type.
            var type = new SqlType { Kind = name.Contains("INT") ? 'I' : name.Contains("DATE") ? 'D' : name.StartsWith("DEC") ? 'N' : 'S' };
            Match digits = Regex.Match(name, @"\((\d+)\s*,\s*(\d+)\)");
            if (type.Kind == 'N')
            {
                type.Precision = digits.Success ? byte.Parse(digits.Groups[1].Value) : (byte)18;
                type.Scale = digits.Success ? byte.Parse(digits.Groups[2].Value) : (byte)0;
            }
            return type;
        }
    }

    // Builds the tokens of one reply and sends them in packets of at most 4096 bytes.
    public class TdsWriter : BinaryWriter
    {
        public static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public TdsWriter() : base(new MemoryStream())
        {
        }

        public static decimal Pow10(int scale)
        {
            decimal result = 1;
            for (int i = 0; i < scale; i++)
            {
                result *= 10;
            }
            return result;
        }

        public void PreLogin()
        {
            Write(new byte[] {
                0x00, 0x00, 0x1A, 0x00, 0x06, 0x01, 0x00, 0x20, 0x00, 0x01, 0x02, 0x00, 0x21, 0x00, 0x01,
                0x03, 0x00, 0x22, 0x00, 0x00, 0x04, 0x00, 0x22, 0x00, 0x01, 0xFF,
                0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0x00 });
        }

        public void LoginAck()
        {
            Write(new byte[] { 0xE3, 0x08, 0x00, 0x07, 0x05 });
            Write(Collation);
            Write((byte)0);
            Token(0xAD, body =>
            {
                body.Write(new byte[] { 0x01, 0x74, 0x00, 0x00, 0x04 });
                body.BVarchar("SQL Server stand-in");
                body.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
            });
            Done(0xFD, 0, 0, 0);
        }

        public void Done(byte token, ushort status, ushort command, long count)
        {
            Write(token);
            Write(status);
            Write(command);
            Write(count);
        }

        public void Error(string message)
        {
            Token(0xAA, body =>
            {
                body.Write(50000);
                body.Write((byte)1);
                body.Write((byte)16);
                body.Write((ushort)message.Length);
                body.Write(Encoding.Unicode.GetBytes(message));
                body.BVarchar("");
                body.BVarchar("");
                body.Write(1);
            });
        }

        public void ReturnStatus(int status)
        {
            Write((byte)0x79);
            Write(status);
        }

        public void ReturnValue(int ordinal, string name, SqlType type, object value)
        {
            Write((byte)0xAC);
            Write((ushort)ordinal);
            BVarchar(name);
            Write((byte)0x01);
            Write(0);
            Write((ushort)0);
            TypeInfo(type);
            Value(type, value);
        }

        public void ColumnMetadata(string[] names, SqlType[] types)
        {
            Write((byte)0x81);
            Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                Write(0);
                Write((ushort)0x0009);
                TypeInfo(types[i]);
                BVarchar(names[i]);
            }
        }

        public void Row(SqlType[] types, object[] values)
        {
            Write((byte)0xD1);
            for (int i = 0; i < types.Length; i++)
            {
                Value(types[i], values[i]);
            }
        }

        private void TypeInfo(SqlType type)
        {
            switch (type.Kind)
            {
                case 'I': Write(new byte[] { 0x26, 4 }); break;
                case 'D': Write(new byte[] { 0x6F, 8 }); break;
                // Decimals always use the 17-byte maximum length, where SQL Server sizes them by
                // precision.
                case 'N': Write(new byte[] { 0x6A, 17, type.Precision, type.Scale }); break;
                // Text is always described with the same fixed maximum length, whatever the
                // declared size, unlike SQL Server, which reports the declared length.
                default: Write((byte)0xE7); Write((ushort)8000); Write(Collation); break;
            }
        }

        private void Value(SqlType type, object value)
        {
            if (value == null || value is DBNull)
            {
                if (type.Kind == 'S') Write((ushort)0xFFFF); else Write((byte)0);
                return;
            }
            switch (type.Kind)
            {
                case 'I':
                    Write((byte)4);
                    Write(Convert.ToInt32(value));
                    break;
                case 'D':
                    DateTime date = value as DateTime? ?? DateTime.Parse((string)value, CultureInfo.InvariantCulture);
                    Write((byte)8);
                    Write((date.Date - Epoch).Days);
                    Write((uint)Math.Round(date.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                case 'N':
                    decimal number = Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture), type.Scale);
                    var magnitude = new byte[16];
                    new BigInteger(Math.Abs(number) * Pow10(type.Scale)).ToByteArray().CopyTo(magnitude, 0);
                    Write((byte)17);
                    Write((byte)(number < 0 ? 0 : 1));
                    Write(magnitude);
                    break;
                default:
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                    Write((ushort)text.Length);
                    Write(text);
                    break;
            }
        }

        private void BVarchar(string text)
        {
            Write((byte)text.Length);
            Write(Encoding.Unicode.GetBytes(text));
        }

        // A token with a u16 length before its body.
        private void Token(byte token, Action<TdsWriter> write)
        {
            var body = new TdsWriter();
            write(body);
            byte[] bytes = body.ToArray();
            Write(token);
            Write((ushort)bytes.Length);
            Write(bytes);
        }

        private byte[] ToArray()
        {
            Flush();
            return ((MemoryStream)BaseStream).ToArray();
        }

        public void Send(Stream stream)
        {
            byte[] data = ToArray();
            int offset = 0;
            byte packet = 1;
            do
            {
                // Packets are cut at 4096 bytes whatever packet size the client asked for at
                // login, where SQL Server uses the negotiated size.
                int size = Math.Min(4096 - 8, data.Length - offset);
                bool last = offset + size == data.Length;
                stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, packet++, 0 });
                stream.Write(data, offset, size);
                offset += size;
            }
            while (offset < data.Length);
        }
    }
}
