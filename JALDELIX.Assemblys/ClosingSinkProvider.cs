using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace JALDELIX.Assemblys
{
    /// <summary>
    /// Reads each answer from the server whole and closes its stream: Mono's HTTP channel, under
    /// the binary formatter, leaves the stream open and so keeps the connection busy, and after
    /// two calls every next call waits for a free connection.
    /// </summary>
    internal class ClosingSinkProvider : IClientChannelSinkProvider
    {
        public IClientChannelSinkProvider Next { get; set; }

        public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
        {
            return new ClosingSink(Next.CreateSink(channel, url, remoteChannelData));
        }
    }

    internal class ClosingSink : BaseChannelSinkWithProperties, IClientChannelSink
    {
        private readonly IClientChannelSink next;

        public ClosingSink(IClientChannelSink next)
        {
            this.next = next;
        }

        public IClientChannelSink NextChannelSink
        {
            get { return next; }
        }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            Stream answer;
            next.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out answer);
            responseStream = new MemoryStream();
            answer.CopyTo(responseStream);
            answer.Close();
            responseStream.Position = 0;
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            next.AsyncProcessRequest(sinkStack, msg, headers, stream);
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            sinkStack.AsyncProcessResponse(headers, stream);
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            return next.GetRequestStream(msg, headers);
        }
    }
}
