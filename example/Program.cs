/*
 * Builds a Serilog logger that forwards events to the host log through IikoSink, then writes
 * sample events at several levels.
 */
using System;
using System.Globalization;
using Plugin.Extension;
using Serilog;

var log = new LoggerConfiguration()
    .MinimumLevel.Verbose()
    .WriteTo.IikoSink(new CultureInfo("de-DE"))
    .CreateLogger();

log.Information("Order total {Total}", 12.5m);
log.Warning("Printer is slow");
log.Error(new InvalidOperationException("Card declined"), "Payment failed");
log.Error("Table {Table} not found", 7);
log.Fatal(new Exception("Database unreachable"), "Plugin stopped");
log.Debug("Menu reloaded");
