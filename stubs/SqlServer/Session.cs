// Part of the SQL Server replacement: one client connection. It answers the TDS messages that
// System.Data.SqlClient sends (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql, transaction manager
// requests) and runs the statements on this connection's own SQLite connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
	public class Session
	{
		const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
		const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		private readonly TcpClient client;
		private readonly NetworkStream stream;
		private readonly SqliteConnection sqlite;
		private SqliteTransaction transaction;
		private long transactionId;
		private int packetSize = 4096;

		public Session(TcpClient client, string connectionString)
		{
			this.client = client;
			stream = client.GetStream();
			sqlite = new SqliteConnection(connectionString);
		}

		public void Run()
		{
			try
			{
				sqlite.Open();
				byte type;
				byte[] message;
				while ((message = ReadMessage(out type)) != null)
				{
					switch (type)
					{
						case PreLogin: AnswerPreLogin(); break;
						case Login7: AnswerLogin(message); break;
						case SqlBatch: AnswerBatch(message); break;
						case Rpc: AnswerRpc(message); break;
						case TransactionManager: AnswerTransaction(message); break;
						// Any other message type ends the session, so a cancel (attention) request
						// drops the connection. SQL Server instead answers it and keeps the
						// connection open.
						default: throw new InvalidDataException("TDS message type " + type + " is not handled");
					}
				}
			}
			catch (Exception e)
			{
				if (!(e is IOException))
					Console.Error.WriteLine(e);
			}
			finally
			{
				if (transaction != null)
					transaction.Dispose();
				sqlite.Dispose();
				client.Close();
			}
		}

		// ---- packets ----

		/// <summary>Reads one message, joining its packets up to the one marked end of message.</summary>
		private byte[] ReadMessage(out byte type)
		{
			MemoryStream message = new MemoryStream();
			byte[] header = new byte[8];
			type = 0;
			while (true)
			{
				if (!ReadFully(header, 8))
					return null;
				type = header[0];
				int length = (header[2] << 8) | header[3];
				byte[] data = new byte[length - 8];
				if (!ReadFully(data, data.Length))
					return null;
				message.Write(data, 0, data.Length);
				if ((header[1] & 0x01) != 0)
					return message.ToArray();
			}
		}

		private bool ReadFully(byte[] buffer, int count)
		{
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(buffer, read, count - read);
				if (n <= 0)
					return false;
				read += n;
			}
			return true;
		}

		/// <summary>Sends a reply, cut into packets of the size agreed at login.</summary>
		private void Send(MemoryStream reply)
		{
			byte[] data = reply.ToArray();
			int offset = 0;
			byte packetId = 1;
			do
			{
				int chunk = Math.Min(packetSize - 8, data.Length - offset);
				bool last = offset + chunk == data.Length;
				int length = chunk + 8;
				byte[] header = { Reply, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, packetId++, 0 };
				stream.Write(header, 0, 8);
				stream.Write(data, offset, chunk);
				offset += chunk;
			} while (offset < data.Length);
			stream.Flush();
		}

		// ---- login ----

		private void AnswerPreLogin()
		{
			// Options: VERSION, ENCRYPTION (2 = not supported, so nothing is encrypted), INSTOPT, MARS.
			byte[] version = { 11, 0, 0x0C, 0x38, 0, 0 };
			byte[][] options = { version, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
			byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
			MemoryStream reply = new MemoryStream();
			int offset = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++)
			{
				reply.WriteByte(tokens[i]);
				WriteBigEndian16(reply, offset);
				WriteBigEndian16(reply, options[i].Length);
				offset += options[i].Length;
			}
			reply.WriteByte(0xFF);
			foreach (byte[] option in options)
				reply.Write(option, 0, option.Length);
			Send(reply);
		}

		private void AnswerLogin(byte[] login)
		{
			// Only the requested packet size is read from LOGIN7, so user, password and database
			// are ignored. Every login succeeds and the database is always reported as soltaTra,
			// unlike SQL Server, which checks the login and switches to the requested database.
			int requested = BitConverter.ToInt32(login, 8);
			MemoryStream reply = new MemoryStream();
			WriteEnvChange(reply, 1, Chars("soltaTra"), Chars("master"));
			WriteEnvChange(reply, 7, Bytes(Collation), Bytes(new byte[0]));
			WriteEnvChange(reply, 4, Chars(requested.ToString()), Chars(packetSize.ToString()));
			// LOGINACK: interface, TDS 7.4 (sent high byte first), program name and version.
			MemoryStream ack = new MemoryStream();
			ack.WriteByte(1);
			ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
			ack.Write(Chars("SqlServer replacement"), 0, Chars("SqlServer replacement").Length);
			ack.Write(new byte[] { 11, 0, 0x0C, 0x38 }, 0, 4);
			reply.WriteByte(0xAD);
			WriteToken(reply, ack);
			WriteDone(reply, 0xFD, 0, 0, 0);
			Send(reply);
			packetSize = requested;
		}

		// ---- requests ----

		/// <summary>Skips the ALL_HEADERS block that batches, RPCs and transaction requests start with.</summary>
		private static int SkipHeaders(byte[] message)
		{
			return BitConverter.ToInt32(message, 0);
		}

		private void AnswerBatch(byte[] message)
		{
			int start = SkipHeaders(message);
			string batch = Encoding.Unicode.GetString(message, start, message.Length - start);
			MemoryStream reply = new MemoryStream();
			Execute(reply, batch, new List<SqliteParameter>(), 0xFD);
			Send(reply);
		}

		/// <summary>RPC: only sp_executesql (procedure id 10), its statement, declarations and parameters.</summary>
		private void AnswerRpc(byte[] message)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(message));
			reader.BaseStream.Position = SkipHeaders(message);
			ushort nameLength = reader.ReadUInt16();
			string procedure = nameLength == 0xFFFF ? (reader.ReadUInt16() == 10 ? "sp_executesql" : "?")
				: Encoding.Unicode.GetString(reader.ReadBytes(nameLength * 2));
			reader.ReadUInt16(); // option flags
			MemoryStream reply = new MemoryStream();
			// Every procedure other than sp_executesql is answered as not found, unlike SQL
			// Server, which runs any stored procedure that exists.
			if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
			{
				WriteError(reply, "Could not find stored procedure '" + procedure + "'.");
				WriteDone(reply, 0xFE, DoneError, 0, 0);
				Send(reply);
				return;
			}
			string statement = null;
			List<SqliteParameter> parameters = new List<SqliteParameter>();
			for (int index = 0; reader.BaseStream.Position < message.Length; index++)
			{
				string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
				reader.ReadByte(); // status flags
				object value = ReadValue(reader);
				// The second parameter, sp_executesql's declarations, is skipped. Values therefore
				// keep the types they were sent with instead of being converted to the declared
				// types, as SQL Server does.
				if (index == 0)
					statement = (string)value;
				else if (index > 1)
					parameters.Add(new SqliteParameter(name, value));
			}
			Execute(reply, statement, parameters, 0xFF);
			reply.WriteByte(0x79); // RETURNSTATUS
			reply.Write(BitConverter.GetBytes(0), 0, 4);
			WriteDone(reply, 0xFE, 0, 0, 0);
			Send(reply);
		}

		/// <summary>Reads a parameter's TYPE_INFO and value, for the types SqlClient sends.</summary>
		private static object ReadValue(BinaryReader reader)
		{
			byte type = reader.ReadByte();
			switch (type)
			{
				case 0x26: // INTN
				case 0x68: // BITN
				case 0x6D: // FLTN
				case 0x6F: // DATETIMN
				{
					reader.ReadByte();
					int length = reader.ReadByte();
					if (length == 0) return DBNull.Value;
					byte[] v = reader.ReadBytes(length);
					if (type == 0x6D) return length == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
					if (type == 0x6F)
						return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(BitConverter.ToUInt32(v, 4) * 10 / 3.0)
							.ToString("yyyy-MM-dd HH:mm:ss.fff");
					long number = 0;
					for (int i = length - 1; i >= 0; i--) number = (number << 8) | v[i];
					return length == 8 ? number : length == 4 ? (int)number : length == 2 ? (short)number : number;
				}
				case 0x6A: // DECIMALN
				case 0x6C: // NUMERICN
				{
					reader.ReadByte();
					reader.ReadByte();
					int scale = reader.ReadByte();
					int length = reader.ReadByte();
					if (length == 0) return DBNull.Value;
					bool positive = reader.ReadByte() == 1;
					byte[] v = reader.ReadBytes(length - 1);
					decimal d = 0;
					for (int i = v.Length - 1; i >= 0; i--) d = d * 256 + v[i];
					for (int i = 0; i < scale; i++) d /= 10;
					// Decimals come back as double, so digits beyond a double's precision are
					// lost. SQL Server keeps the exact decimal.
					return (double)(positive ? d : -d);
				}
				case 0xE7: // NVARCHAR
				case 0xEF: // NCHAR
				case 0xA7: // VARCHAR
				case 0xAF: // CHAR
				{
					ushort max = reader.ReadUInt16();
					reader.ReadBytes(5); // collation
					byte[] v = max == 0xFFFF ? ReadPlp(reader) : ReadShortLength(reader);
					if (v == null) return DBNull.Value;
					return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(v) : Encoding.Default.GetString(v);
				}
				default:
					throw new InvalidDataException("Parameter type 0x" + type.ToString("X2") + " is not handled");
			}
		}

		private static byte[] ReadShortLength(BinaryReader reader)
		{
			ushort length = reader.ReadUInt16();
			return length == 0xFFFF ? null : reader.ReadBytes(length);
		}

		/// <summary>A partly length-prefixed value (the MAX types): a total length, then chunks up to an empty one.</summary>
		private static byte[] ReadPlp(BinaryReader reader)
		{
			if (reader.ReadUInt64() == ulong.MaxValue)
				return null;
			MemoryStream value = new MemoryStream();
			for (uint chunk; (chunk = reader.ReadUInt32()) != 0;)
				value.Write(reader.ReadBytes((int)chunk), 0, (int)chunk);
			return value.ToArray();
		}

		/// <summary>Begin (5), commit (7) and rollback (8) map onto a SQLite transaction.</summary>
		private void AnswerTransaction(byte[] message)
		{
			int request = BitConverter.ToUInt16(message, SkipHeaders(message));
			MemoryStream reply = new MemoryStream();
			byte[] id = BitConverter.GetBytes(transactionId);
			switch (request)
			{
				case 5:
					transaction = sqlite.BeginTransaction();
					id = BitConverter.GetBytes(++transactionId);
					WriteEnvChange(reply, 8, Bytes(id), Bytes(new byte[0]));
					break;
				case 7:
				case 8:
					if (transaction != null)
					{
						if (request == 7) transaction.Commit(); else transaction.Rollback();
						transaction.Dispose();
						transaction = null;
					}
					WriteEnvChange(reply, (byte)(request == 7 ? 9 : 10), Bytes(new byte[0]), Bytes(id));
					break;
				default:
					// Only begin, commit and rollback are handled, and any other transaction
					// request gets this error. SQL Server also serves requests such as save
					// points.
					WriteError(reply, "Transaction request " + request + " is not handled.");
					WriteDone(reply, 0xFD, DoneError, 0, 0);
					Send(reply);
					return;
			}
			WriteDone(reply, 0xFD, 0, 0, 0);
			Send(reply);
		}

		// ---- running statements ----

		/// <summary>
		/// Runs each statement in turn: a statement with columns answers COLMETADATA and its ROWs,
		/// every statement a DONE (doneToken: DONE for a batch, DONEINPROC inside sp_executesql).
		/// The first failing statement answers an ERROR and ends the batch.
		/// </summary>
		private void Execute(MemoryStream reply, string batch, List<SqliteParameter> parameters, byte doneToken)
		{
			List<string> statements = Statements.Split(batch ?? "");
			for (int s = 0; s < statements.Count; s++)
			{
				ushort more = (ushort)(doneToken == 0xFF || s < statements.Count - 1 ? DoneMore : 0);
				try
				{
					using (SqliteCommand command = new SqliteCommand(statements[s], sqlite, transaction))
					{
						foreach (SqliteParameter parameter in parameters)
							if (statements[s].IndexOf(parameter.ParameterName, StringComparison.OrdinalIgnoreCase) >= 0)
								command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
						using (SqliteDataReader reader = command.ExecuteReader())
						{
							if (reader.FieldCount > 0)
							{
								int rows = WriteRows(reply, reader);
								WriteDone(reply, doneToken, (ushort)(more | DoneCount), 0xC1, rows);
							}
							else if (reader.RecordsAffected >= 0 && IsChange(statements[s]))
								WriteDone(reply, doneToken, (ushort)(more | DoneCount), 0xC3, reader.RecordsAffected);
							else
								WriteDone(reply, doneToken, more, 0, 0);
						}
					}
				}
				catch (Exception e)
				{
					// Every failure is reported as error 50000, class 16, carrying SQLite's
					// message, and the batch stops at the first failing statement. In SQL Server,
					// errors carry their own numbers and classes, and many statement-level errors
					// let the batch continue.
					WriteError(reply, e.Message);
					WriteDone(reply, doneToken, (ushort)(DoneError | (doneToken == 0xFF ? DoneMore : 0)), 0, 0);
					return;
				}
			}
			if (statements.Count == 0)
				WriteDone(reply, doneToken, (ushort)(doneToken == 0xFF ? DoneMore : 0), 0, 0);
		}

		private static bool IsChange(string statement)
		{
			string word = statement.TrimStart().Split(' ', '\t', '\r', '\n', '(')[0].ToLowerInvariant();
			return word == "insert" || word == "update" || word == "delete" || word == "replace";
		}

		/// <summary>
		/// Reads the rows first, so each column's type comes from its values: int (bigint past
		/// int's range), float for reals, NVARCHAR (MAX past 4000 characters) for text, NULL kept.
		/// </summary>
		private static int WriteRows(MemoryStream reply, SqliteDataReader reader)
		{
			int columns = reader.FieldCount;
			List<object[]> rows = new List<object[]>();
			while (reader.Read())
			{
				object[] row = new object[columns];
				for (int c = 0; c < columns; c++)
				{
					// Mono.Data.Sqlite converts by the declared column type; a datetime column
					// holding text that is no ISO date fails that, and is read as the text it is.
					try { row[c] = reader.GetValue(c); }
					catch (FormatException) { row[c] = reader.GetString(c); }
				}
				rows.Add(row);
			}
			char[] kinds = new char[columns]; // i int, l bigint, f float, s text, m text(MAX)
			for (int c = 0; c < columns; c++)
			{
				char kind = '\0';
				foreach (object[] row in rows)
				{
					object v = row[c];
					char k = v is DBNull ? '\0'
						: v is long || v is int || v is short || v is byte || v is bool ? (Convert.ToInt64(v) >= int.MinValue && Convert.ToInt64(v) <= int.MaxValue ? 'i' : 'l')
						: v is double || v is float || v is decimal ? 'f'
						: Text(v).Length > 4000 ? 'm' : 's';
					kind = Wider(kind, k);
				}
				// Column types come from the values, not the declared columns. A column that is
				// null in every row, or any column of an empty result, is therefore described as
				// NVARCHAR, unlike SQL Server, which reports the declared type.
				kinds[c] = kind == '\0' ? 's' : kind;
			}

			reply.WriteByte(0x81); // COLMETADATA
			reply.Write(BitConverter.GetBytes((ushort)columns), 0, 2);
			for (int c = 0; c < columns; c++)
			{
				reply.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00 }, 0, 6); // user type, flags: nullable
				switch (kinds[c])
				{
					case 'i': reply.WriteByte(0x26); reply.WriteByte(4); break;
					case 'l': reply.WriteByte(0x26); reply.WriteByte(8); break;
					case 'f': reply.WriteByte(0x6D); reply.WriteByte(8); break;
					default:
						reply.WriteByte(0xE7);
						reply.Write(BitConverter.GetBytes((ushort)(kinds[c] == 'm' ? 0xFFFF : 8000)), 0, 2);
						reply.Write(Collation, 0, 5);
						break;
				}
				byte[] name = Chars(reader.GetName(c));
				reply.Write(name, 0, name.Length);
			}
			foreach (object[] row in rows)
			{
				reply.WriteByte(0xD1); // ROW
				for (int c = 0; c < columns; c++)
				{
					object v = row[c];
					switch (kinds[c])
					{
						case 'i':
						case 'l':
						case 'f':
							if (v is DBNull) { reply.WriteByte(0); break; }
							byte[] bytes = kinds[c] == 'i' ? BitConverter.GetBytes(Convert.ToInt32(v))
								: kinds[c] == 'l' ? BitConverter.GetBytes(Convert.ToInt64(v)) : BitConverter.GetBytes(Convert.ToDouble(v));
							reply.WriteByte((byte)bytes.Length);
							reply.Write(bytes, 0, bytes.Length);
							break;
						case 'm':
							if (v is DBNull) { reply.Write(BitConverter.GetBytes(ulong.MaxValue), 0, 8); break; }
							byte[] plp = Encoding.Unicode.GetBytes(Text(v));
							reply.Write(BitConverter.GetBytes((ulong)plp.Length), 0, 8);
							if (plp.Length > 0)
							{
								reply.Write(BitConverter.GetBytes(plp.Length), 0, 4);
								reply.Write(plp, 0, plp.Length);
							}
							reply.Write(BitConverter.GetBytes(0), 0, 4);
							break;
						default:
							if (v is DBNull) { reply.Write(BitConverter.GetBytes((ushort)0xFFFF), 0, 2); break; }
							byte[] text = Encoding.Unicode.GetBytes(Text(v));
							reply.Write(BitConverter.GetBytes((ushort)text.Length), 0, 2);
							reply.Write(text, 0, text.Length);
							break;
					}
				}
			}
			return rows.Count;
		}

		/// <summary>The wider of two column kinds: text over numbers, float over integers.</summary>
		private static char Wider(char a, char b)
		{
			const string order = "\0ilfsm";
			if ((a == 'f' && (b == 'i' || b == 'l')) || (b == 'f' && (a == 'i' || a == 'l')))
				return 'f';
			return order.IndexOf(a) >= order.IndexOf(b) ? a : b;
		}

		private static string Text(object value)
		{
			if (value is byte[])
				return Encoding.UTF8.GetString((byte[])value);
			if (value is DateTime)
				return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff");
			return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		// ---- tokens ----

		private static void WriteDone(MemoryStream reply, byte token, ushort status, ushort command, long rows)
		{
			reply.WriteByte(token);
			reply.Write(BitConverter.GetBytes(status), 0, 2);
			reply.Write(BitConverter.GetBytes(command), 0, 2);
			reply.Write(BitConverter.GetBytes(rows), 0, 8);
		}

		private static void WriteError(MemoryStream reply, string text)
		{
			MemoryStream error = new MemoryStream();
			error.Write(BitConverter.GetBytes(50000), 0, 4); // number
			error.WriteByte(1); // state
			error.WriteByte(16); // class: an error the client raises
			byte[] message = Encoding.Unicode.GetBytes(text);
			error.Write(BitConverter.GetBytes((ushort)(message.Length / 2)), 0, 2);
			error.Write(message, 0, message.Length);
			error.Write(Chars("SqlServer"), 0, Chars("SqlServer").Length);
			error.WriteByte(0); // procedure name
			error.Write(BitConverter.GetBytes(1), 0, 4); // line
			reply.WriteByte(0xAA);
			WriteToken(reply, error);
		}

		private static void WriteEnvChange(MemoryStream reply, byte type, byte[] newValue, byte[] oldValue)
		{
			MemoryStream change = new MemoryStream();
			change.WriteByte(type);
			change.Write(newValue, 0, newValue.Length);
			change.Write(oldValue, 0, oldValue.Length);
			reply.WriteByte(0xE3);
			WriteToken(reply, change);
		}

		/// <summary>A token's body after its two-byte length.</summary>
		private static void WriteToken(MemoryStream reply, MemoryStream body)
		{
			reply.Write(BitConverter.GetBytes((ushort)body.Length), 0, 2);
			body.WriteTo(reply);
		}

		/// <summary>B_VARCHAR: a length in characters, then UCS-2.</summary>
		private static byte[] Chars(string text)
		{
			byte[] chars = Encoding.Unicode.GetBytes(text);
			byte[] value = new byte[chars.Length + 1];
			value[0] = (byte)text.Length;
			chars.CopyTo(value, 1);
			return value;
		}

		/// <summary>B_VARBYTE: a length in bytes, then the bytes.</summary>
		private static byte[] Bytes(byte[] bytes)
		{
			byte[] value = new byte[bytes.Length + 1];
			value[0] = (byte)bytes.Length;
			bytes.CopyTo(value, 1);
			return value;
		}

		private static void WriteBigEndian16(MemoryStream stream, int value)
		{
			stream.WriteByte((byte)(value >> 8));
			stream.WriteByte((byte)value);
		}
	}
}
