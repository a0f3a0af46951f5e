/*
 * Runs a small HTTP server on a free loopback port that answers every request with an empty 200,
 * giving the online check an address that responds. It serves on a background task until Dispose
 * closes the listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Lorvanor.Bowling.Tests
{
	/// <summary>An address on this machine that answers, for the online check to ask.</summary>
	public sealed class Endpoint : IDisposable
	{
		readonly HttpListener m_listener = new HttpListener();

		public string Url { get; private set; }

		public Endpoint()
		{
			// Port 0 lets the system pick a free port, which is read and released so the
			// HttpListener can claim it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			m_listener.Prefixes.Add(Url);
			m_listener.Start();
			Task.Run(Serve);
		}

		async Task Serve()
		{
			while (m_listener.IsListening)
			{
				try
				{
					HttpListenerContext context = await m_listener.GetContextAsync();
					context.Response.StatusCode = 200;
					context.Response.Close();
				}
				catch (Exception)
				{
					return;
				}
			}
		}

		public void Dispose()
		{
			m_listener.Close();
		}
	}
}
