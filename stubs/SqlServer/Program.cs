// Stand-in for SQL Server (stubs/): serves the given schema script over TDS on 127.0.0.1.
// Usage: dotnet run --project stubs/SqlServer -- <schema.sql> <port>
using System;
using System.Threading;

var server = new SqlServerStandIn.TdsServer(args[0], int.Parse(args[1]));
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + server.Port);
Thread.Sleep(Timeout.Infinite);
