// Stand-in for the game server: console entry. Usage:
//   dotnet run --project stubs/GameServer -- [--scenario FILE] [--port 8200] [--http 8100] [--update assets/update]
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        string scenario = "stubs/GameServer/scenarios/login.json", update = "assets/update";
        int port = 8200, http = 8100;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--scenario": scenario = args[i + 1]; break;
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--http": http = int.Parse(args[i + 1]); break;
                case "--update": update = args[i + 1]; break;
            }
        }
        using (var server = new GameServerStandIn(scenario, port, Console.Out))
        {
            server.Start();
            server.ServeUpdateFolder(Path.GetFullPath(update), http);
            Console.WriteLine("press Ctrl+C to stop");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
