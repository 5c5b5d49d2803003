// Stand-in for the promo server that `more` fetches from (not rebuilt): a small HTTP server on 127.0.0.1 at a
// free port, serving the files of one folder (by default ads.txt, photo.txt and photo.png beside this file) by
// the last part of the requested path, proxy-style requests (a whole URL in the request line) included.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace MoreGames
{
	public class PromoServer
	{
		public static readonly string Files = Path.Combine(AppContext.BaseDirectory, "MoreGames");

		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		readonly string folder;

		public PromoServer(string folder)
		{
			this.folder = folder;
			listener.Start();
			Task.Run(Serve);
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		async Task Serve()
		{
			while (true)
			{
				TcpClient client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Answer(client));
			}
		}

		void Answer(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				string[] request = (reader.ReadLine() ?? "").Split(' ');
				while (!string.IsNullOrEmpty(reader.ReadLine())) { }
				string path = request.Length > 1 ? request[1].Split('?')[0] : "";
				string file = Path.Combine(folder, path.Substring(path.LastIndexOf('/') + 1));
				byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
				string status = File.Exists(file) ? "200 OK" : "404 Not Found";
				stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
				stream.Write(body);
			}
		}
	}
}
