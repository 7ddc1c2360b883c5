// Stand-in for the application's web service: command line and start-up.
// mono bin/ZrWebApiServer.exe [--port 5080] [--db path/to.db] [--schema folder] [--updates folder] [--files folder]
// --updates: the update packages (versions.json and the zips it names), default Updates/ beside the db;
// --files: the samples' files (ZRCode/ReportType/*), default Files/ beside the db.
// A database file that does not exist yet is built from the schema folder's *.sql files
// (the program's own SQL Server schema, run through the stand-in's rewriting).
using System;
using System.IO;
using System.Threading;

namespace ZrWebApiServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            int port = 5080;
            string db = Path.Combine(baseDir, "ZrWebApiServer.db");
            string schema = Path.Combine(baseDir, "Database");
            string updates = null, files = null;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string next = i + 1 < args.Length ? args[i + 1] : null;
                switch (a)
                {
                    case "--port":
                        if (next == null || !int.TryParse(next, out port)) return usage();
                        i++;
                        break;
                    case "--db":
                        if (next == null) return usage();
                        db = next;
                        i++;
                        break;
                    case "--schema":
                        if (next == null) return usage();
                        schema = next;
                        i++;
                        break;
                    case "--updates":
                        if (next == null) return usage();
                        updates = next;
                        i++;
                        break;
                    case "--files":
                        if (next == null) return usage();
                        files = next;
                        i++;
                        break;
                    case "-h":
                    case "--help":
                        return usage();
                    default:
                        return usage();
                }
            }

            bool fresh = !File.Exists(db);
            var engine = new SqlEngine(db);
            if (fresh)
            {
                if (!Directory.Exists(schema))
                {
                    Console.Error.WriteLine("Schema folder not found: " + schema);
                    engine.Dispose();
                    File.Delete(db);
                    return 2;
                }
                try
                {
                    engine.LoadSchema(schema);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Schema failed: " + e.Message);
                    engine.Dispose();
                    File.Delete(db);
                    return 3;
                }
            }

            var server = new ApiServer(engine, port);
            // The update packages and the samples' files lie beside the database unless given.
            string dataDir = Path.GetDirectoryName(Path.GetFullPath(db));
            server.UpdatesFolder = updates ?? Path.Combine(dataDir, "Updates");
            server.FilesFolder = files ?? Path.Combine(dataDir, "Files");
            server.Start();
            Console.WriteLine("ZrWebApiServer (stand-in) listening on http://127.0.0.1:" + port + "/ with " + Path.GetFullPath(db));
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            server.Stop();
            engine.Dispose();
            return 0;
        }

        private static int usage()
        {
            Console.Error.WriteLine("usage: mono ZrWebApiServer.exe [--port 5080] [--db path/to.db] [--schema folder] [--updates folder] [--files folder]");
            return 1;
        }
    }
}
