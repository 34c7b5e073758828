/*
 * Tests IikoSink by replacing the host's static PluginContext.Log with a recording log, so each
 * event the sink forwards becomes one string: the host method name followed by the message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Resto.Front.Api;
using Serilog;
using Serilog.Events;
using Xunit;

namespace Plugin.Extension.Tests
{
    public class IikoSinkTests
    {
        private readonly RecordingLog _log = new RecordingLog();

        public IikoSinkTests()
        {
            // xUnit creates a new class instance for each test, so every test starts with an empty
            // record list.
            PluginContext.Log = _log;
        }

        [Fact]
        public void WriteToIikoSinkHandsEventRenderedWithFormatProviderToHostLog()
        {
            new LoggerConfiguration().WriteTo.IikoSink(new CultureInfo("de-DE")).CreateLogger()
                .Information("Total {Sum}", 12.5m);

            // The de-DE provider renders 12.5m as 12,5 rather than 12.5.
            Assert.Equal(new[] { "Info Total 12,5" }, _log.Records);
        }

        /// <summary>
        /// The rows expect Fatal to map to Error and Debug to Warn, and the exception to reach the
        /// host only for Error and Fatal.
        /// </summary>
        [Theory]
        [InlineData(LogEventLevel.Error, true, "Error boom failed")]
        [InlineData(LogEventLevel.Error, false, "Error boom")]
        [InlineData(LogEventLevel.Fatal, true, "Error boom failed")]
        [InlineData(LogEventLevel.Warning, false, "Warn boom")]
        [InlineData(LogEventLevel.Debug, true, "Warn boom")]
        public void EmitMapsLevelAndPassesExceptionOnlyForErrors(LogEventLevel level, bool withException, string expected)
        {
            // Verbose lets the Debug row reach the sink, because Serilog's default minimum of
            // Information would filter it out.
            new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink().CreateLogger()
                .Write(level, withException ? new Exception("failed") : null, "boom");

            Assert.Equal(new[] { expected }, _log.Records);
        }

        private class RecordingLog : ILog
        {
            public List<string> Records { get; } = new List<string>();
            public void Info(string message) => Records.Add("Info " + message);
            public void Warn(string message) => Records.Add("Warn " + message);
            public void Error(string message) => Records.Add("Error " + message);
            /// <summary>
            /// Only the exception's Message is kept, so the expected strings end in "failed".
            /// </summary>
            public void Error(string message, Exception exception) => Records.Add("Error " + message + " " + exception.Message);
        }
    }
}
