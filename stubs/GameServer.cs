// Stand-in for the game's web server: not the server, a small HttpListener on a free port of
// 127.0.0.1 that keeps in memory the laps posted to it and answers the game's pages from them.
// Whoever starts it points the game at it with HttpClient.DefaultProxy = new WebProxy(address).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

public class GameServer : IDisposable {
	readonly HttpListener listener = new HttpListener();
	public readonly Dictionary<string, NameValueCollection> records = new Dictionary<string, NameValueCollection>();
	public readonly string address;

	public GameServer() {
		int port = FreePort();
		address = "http://127.0.0.1:" + port + "/";
		listener.Prefixes.Add("http://+:" + port + "/");
		listener.Start();
		Task.Run(Serve);
	}

	// A port of 127.0.0.1 where nothing listens.
	public static int FreePort() {
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		return port;
	}

	void Serve() {
		while (listener.IsListening) {
			HttpListenerContext context;
			try {
				context = listener.GetContext();
			} catch (HttpListenerException) {
				return;
			}
			var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
			string page = Path.GetFileName(context.Request.Url.AbsolutePath);
			string answer = Answer(page, form);
			Console.WriteLine("server: " + page + " " + form + " -> " + answer);
			if (answer == null) {
				context.Response.StatusCode = 404;
			} else {
				var body = Encoding.UTF8.GetBytes(answer);
				context.Response.OutputStream.Write(body, 0, body.Length);
			}
			context.Response.Close();
		}
	}

	string Answer(string page, NameValueCollection form) {
		lock (records) {
			records.TryGetValue(form["idcircuito"] ?? form["nomecircuito"] ?? "", out var record);
			switch (page) {
				case "circuitotrasmetti.aspx":
					records[form["idcircuito"]] = form;
					return form["giocatore"] + ", " + form["tempogiro"] + " is the record of circuit " + form["idcircuito"];
				case "tempocircuito.aspx":
					return record == null ? float.MaxValue.ToString() : record["tempotime"];
				case "circuito1.aspx":
					return record == null ? "" : record["giocatore"] + " " + record["tempogiro"];
			}
			return null;
		}
	}

	public void Dispose() {
		listener.Close();
	}
}
