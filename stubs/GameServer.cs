// Stand-in for the game server that MyDemo logs in to: a TCP listener on loopback that reads each
// login line and answers with a line naming the account it read. It is not the real server.
using System.Net;
using System.Net.Sockets;

public class GameServer : IDisposable
{
    readonly TcpListener listener;

    public GameServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Task.Run(Serve);
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    async Task Serve()
    {
        while (true)
        {
            using var client = await listener.AcceptTcpClientAsync();
            var stream = client.GetStream();
            var line = await new StreamReader(stream).ReadLineAsync() ?? "";
            Console.WriteLine("server read: " + line);
            var words = line.Split(' ');
            await new StreamWriter(stream) { AutoFlush = true }.WriteLineAsync("Welcome, " + words.ElementAtOrDefault(1));
        }
    }

    public void Dispose() => listener.Stop();
}
