using System.IO;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// The component on the scene's socket object (tag Tag_Socket): logs in to the game server at host
/// and port.
/// </summary>
public class MyDemo : MonoBehaviour
{
    public static string host = "localhost";
    public static int port = 7777;

    /// <summary>
    /// Sends one login line with the account and password and logs the server's one-line answer.
    /// </summary>
    public static void init(string account, string password)
    {
        using (var client = new TcpClient(host, port))
        {
            var stream = client.GetStream();
            new StreamWriter(stream) { AutoFlush = true }.WriteLine("LOGIN " + account + " " + password);
            Debug.Log(new StreamReader(stream).ReadLine());
        }
    }
}
