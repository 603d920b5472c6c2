// Small replacement for the game's config server, which is not here: answers GET /getgameinfo.php?gameid=N
// with the JSON of game N from games.json, 404 for a game it lacks. It listens on a loopback port and takes
// requests as a proxy does too, so HTTP_PROXY=http://127.0.0.1:PORT brings homePanel's request here.
// Run: dotnet run --project stubs/ConfigServer -- PORT
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public static class ConfigServer
{
    public static TcpListener Start(int port)
    {
        var games = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "games.json")));
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                using (TcpClient client = await listener.AcceptTcpClientAsync()) Answer(client.GetStream(), games);
            }
        });
        return listener;
    }

    static void Answer(NetworkStream stream, Dictionary<string, JsonElement> games)
    {
        StreamReader reader = new StreamReader(stream);
        string[] request = reader.ReadLine().Split(' ');   // GET /getgameinfo.php?gameid=N, or http://host/... through a proxy
        while (!string.IsNullOrEmpty(reader.ReadLine())) { }
        Uri uri = new Uri(new Uri("http://localhost"), request[1]);
        string id = HttpUtility.ParseQueryString(uri.Query)["gameid"];
        bool found = request[0] == "GET" && uri.AbsolutePath == "/getgameinfo.php" && id != null && games.ContainsKey(id);
        byte[] body = Encoding.UTF8.GetBytes(found ? games[id].GetRawText() : "no such game");
        string head = "HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Type: application/json\r\nContent-Length: "
            + body.Length + "\r\nConnection: close\r\n\r\n";
        stream.Write(Encoding.ASCII.GetBytes(head));
        stream.Write(body);
    }

    static void Main(string[] args)
    {
        Start(int.Parse(args[0]));
        Console.WriteLine("config server on 127.0.0.1:" + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }
}
