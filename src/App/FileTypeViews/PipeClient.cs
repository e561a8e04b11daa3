using System;
using System.IO.Pipes;
using System.Text;
using FileMancer.CommonAdmin;
using Resources;

namespace App.FileTypeViews
{
  /// <summary>
  /// Client side of a named pipe that reads in message mode and raises MessageReceived once per
  /// complete message.
  /// </summary>
  internal class PipeClient : IDisposable
  {
    internal event EventHandler<MessageReceivedEventArgs> MessageReceived;

    private bool Disposed;

    internal PipeClient(string pipeName, PipeDirection direction)
    {
      Client = new NamedPipeClientStream(StringTable.GetText249(),
        pipeName, direction, PipeOptions.Asynchronous);
    }

    private NamedPipeClientStream Client { get; set; }

    internal bool IsPipeConnected => Client != null && Client.IsConnected;

    /// <summary>
    /// The read loop starts only after a successful connect; Connect throws TimeoutException if no
    /// server answers within the timeout (1000 ms by default).
    /// </summary>
    internal void Connect(int timeout = 1000)
    {
      if (Disposed)
        throw new ObjectDisposedException(typeof(PipeClient).Name);

      Client.Connect(timeout);

      // Message mode must be set after connecting, and it is what makes IsMessageComplete
      // meaningful in ReadCallback.
      Client.ReadMode = PipeTransmissionMode.Message;
      ReadState state = new ReadState(Client);
      Client.BeginRead(state.ReadBuffer, 0, state.ReadBuffer.Length, ReadCallback, state);
    }

    internal void Send(string msg)
    {
      if (Disposed)
        throw new ObjectDisposedException(typeof(PipeClient).Name);

      var encodedMessage =
        Encoding.UTF8.GetBytes(AppInfo.PackMessage(msg));

      Client.BeginWrite(encodedMessage, 0, encodedMessage.Length, WriteCallback,
        Client);
    }


    /// <summary>
    /// Write errors are dropped, so Send gives no sign that a message was lost.
    /// </summary>
    void WriteCallback(IAsyncResult result)
    {
      try
      {
        NamedPipeClientStream client = (NamedPipeClientStream)result.AsyncState;

        client.EndWrite(result);
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Runs on a thread-pool thread, so MessageReceived handlers must marshal to the UI thread
    /// themselves.
    /// </summary>
    void ReadCallback(IAsyncResult result)
    {
      try
      {
        ReadState state = (ReadState)result.AsyncState;

        int bytesRead = state.Pipe.EndRead(result);

        // Each fragment is decoded separately, so a multi-byte UTF-8 character split across reads
        // would decode wrongly.
        string fragment = Encoding.UTF8.GetString(
          state.ReadBuffer, 0, bytesRead);
        state.MessageBuilder.Append(fragment);

        if (state.Pipe.IsMessageComplete)
        {
          string message =
            AppInfo.UnpackMessage(state.MessageBuilder.ToString());
          OnReceive(new MessageReceivedEventArgs(message));

          state.MessageBuilder.Clear();
        }

        // Later reads request 255 bytes, not the full buffer, so longer messages arrive in several
        // fragments that the builder joins. Once the pipe is gone or any error occurs, the loop
        // stops for good.
        if (state.Pipe.IsConnected)
          state.Pipe.BeginRead(state.ReadBuffer, 0, 255,
             ReadCallback, state);
      }
      catch (Exception) { }
    }

    void OnReceive(MessageReceivedEventArgs e)
    {
      MessageReceived?.Invoke(this, e);
    }

    public void Dispose()
    {
      Dispose(true);

      GC.SuppressFinalize(this);
    }

    void Dispose(bool isManaged)
    {
      if (Disposed) return;

      if (isManaged)
        Client.Dispose();

      Disposed = true;
    }
  }

  /// <summary>
  /// Per-connection read buffer and accumulator carried as the async state.
  /// </summary>
  internal class ReadState
  {
    private const int BufferSize = 65536;

    internal ReadState(NamedPipeClientStream client) : this(client, new byte[BufferSize])
    { }

    internal ReadState(NamedPipeClientStream client, byte[] buffer)
    {
      ReadBuffer = buffer;
      Pipe = client;
      MessageBuilder = new StringBuilder();
    }

    internal byte[] ReadBuffer { get; private set; }
    internal NamedPipeClientStream Pipe { get; private set; }
    public StringBuilder MessageBuilder { get; private set; }
  }
}
