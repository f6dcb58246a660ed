/*
 * These tests check how CommMessage splits a line into command and parameter and joins it back,
 * and how its typed parameter views read and write values under a culture with a decimal comma.
 * They also check how CommBase's Transmit and TransmitSafe treat replies. The scripted link
 * records each sent line in order and takes each reply from a queue, so a test must enqueue one
 * reply for each transmit it makes.
 */
namespace Spid2.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;
    using Norletec;
    using Norletec.Instruments;
    using Xunit;

    /// <summary>
    /// Forming and parsing of protocol lines, the parameter views and the reply handling of
    /// CommBase.
    /// </summary>
    public class CommMessageTests
    {
        /// <summary>
        /// A link that records the lines sent and answers with scripted lines.
        /// </summary>
        private class ScriptedLink : CommBase
        {
            public readonly List<string> Sent = new List<string>();
            /// <summary>
            /// Each ReadLine dequeues one reply, and an empty queue makes Dequeue throw
            /// InvalidOperationException.
            /// </summary>
            public readonly Queue<string> Replies = new Queue<string>();

            public ScriptedLink() : base("scripted") { }
            /// <summary>
            /// The link always reports itself open, so Open and Close have nothing to do.
            /// </summary>
            public override bool IsOpen { get { return true; } }
            public override void Open() { }
            public override void Close() { }
            protected override void WriteLine(string line) { Sent.Add(line); }
            protected override string ReadLine() { return Replies.Dequeue(); }
        }

        [Theory]
        [InlineData("valve.state close", "valve.state", "close")]
        [InlineData("boot.loader", "boot.loader", "")]
        [InlineData("download.program S3 0800;ok x", "download.program", "S3 0800;ok x")]
        public void LineSplitsAtFirstSpaceAndFormsBack(string line, string command, string parameter)
        {
            // The line is split at its first space only, so later spaces and semicolons stay in
            // the parameter. With no space, the parameter is empty, and ToString gives back the
            // bare command without a trailing space.
            CommMessage msg = new CommMessage(line);
            Assert.Equal(command, msg.Command);
            Assert.Equal(parameter, msg.Parameter);
            Assert.Equal(line, new CommMessage(command, parameter).ToString());
        }

        [Fact]
        public void ParameterViewsReadFieldsNumbersAndHexInvariant()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 4.5 as "4,5", so the expected "4.5" shows that the views format and
            // parse with the invariant culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                CommMessage msg = new CommMessage();
                msg.Command = "curloop.value";
                msg.ParameterAsFloat = 4.5f;
                Assert.Equal("curloop.value 4.5", msg.ToString());
                msg.ParameterAsDouble = 20.25;
                Assert.Equal("20.25", msg.Parameter);
                Assert.Equal(20.25, new CommMessage("curloop.value 20.25").ParameterAsDouble);

                // Fields are split at ';'. The int view parses each field, for example "128;64"
                // gives {128, 64}.
                Assert.Equal(new[] { "1", "close" }, new CommMessage("relay.feedback 1;close").ParameterAsStringArray);
                Assert.Equal(new[] { 128, 64 }, new CommMessage("norletec.display.dimensions 128;64").ParameterAsIntArray);
                // Hex digits are read in pairs, in either case: "ff001A7f" gives FF, 00, 1A, 7F.
                // "ABC" has an odd count of digits and is refused.
                Assert.Equal(new byte[] { 0xFF, 0x00, 0x1a, 0x7F }, new CommMessage("norletec.display.line ff001A7f").ParameterAsMemoryUInt8);
                Assert.Throws<FormatException>(() => new CommMessage("norletec.display.line ABC").ParameterAsMemoryUInt8);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void TransmitSafeCopiesReplyInPlaceAndThrowsOnErrorReply()
        {
            ScriptedLink link = new ScriptedLink();
            link.Replies.Enqueue("program loader");
            link.Replies.Enqueue("error unknown command");
            link.Replies.Enqueue("error unknown command");

            CommMessage msg = new CommMessage("program ?");
            // TransmitSafe returns the same message object with the reply copied into it, so
            // "program loader" leaves its parameter as "loader".
            Assert.Same(msg, link.TransmitSafe(msg));
            Assert.Equal("loader", msg.Parameter);

            // Transmit hands back an error reply as a message without throwing.
            CommMessage raw = link.Transmit(new CommMessage("target ?"));
            Assert.Equal("error", raw.Command);
            Assert.Equal("unknown command", raw.Parameter);

            // TransmitSafe throws instead, with the error reply's parameter as the exception
            // message.
            NorletecException exc = Assert.Throws<NorletecException>(() => link.TransmitSafe(new CommMessage("leds.setalloff")));
            Assert.Equal("unknown command", exc.Message);
            // Every request is recorded in order, including the one whose reply failed.
            Assert.Equal(new[] { "program ?", "target ?", "leds.setalloff" }, link.Sent);
        }
    }
}
