// Stands in for SQL Server, which cannot be had here. It listens on 127.0.0.1, speaks TDS as
// System.Data.SqlClient does, and hands every statement to SQLite (Mono.Data.Sqlite), one SQLite
// connection per client connection. It runs the SQL it receives as it is.
//
//   mono SqlServer.exe <port> <sqlite file> [schema.sql]
//
// A schema file is run when the SQLite file does not exist yet, so a fresh database starts from it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: SqlServer.exe <port> <sqlite file> [schema.sql]");
				return 2;
			}
			int port = int.Parse(args[0]);
			string connectionString = "Data Source=" + Path.GetFullPath(args[1]) + ";Version=3;Default Timeout=10";
			if (args.Length > 2 && !File.Exists(args[1]))
			{
				using (SqliteConnection sqlite = new SqliteConnection(connectionString))
				{
					sqlite.Open();
					foreach (string statement in Statements.Split(File.ReadAllText(args[2])))
						using (SqliteCommand command = new SqliteCommand(statement, sqlite))
							command.ExecuteNonQuery();
				}
			}

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SQL Server replacement listening on 127.0.0.1:" + port);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Thread thread = new Thread(() => new Session(client, connectionString).Run());
				thread.IsBackground = true;
				thread.Start();
			}
		}
	}
}
