/*
 * Each test builds a host for a chosen environment with AddTelvalorLogging, captures what the
 * console logger writes and checks it. Development should give one timestamped text line.
 * Production should give a JSON line with a UTC timestamp, the scope and unescaped Cyrillic.
 * Filtering should drop Debug and ASP.NET Core Information.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;
using System;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Xunit;

namespace Telvalor.Extensions.Logging.Tests;

public class LoggingBuilderExtensionsTests
{
    /// <summary>
    /// Redirects Console.Out to a StringWriter while the host is built, used and disposed, then
    /// returns the non-empty lines caught.
    /// </summary>
    private static string[] Log(string environmentName, Action<ILoggerFactory> log)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { EnvironmentName = environmentName });
            builder.Logging.AddTelvalorLogging(builder.Environment);
            // Output is read only after the host is disposed, when the console logger provider has
            // written out its queued messages.
            using (var host = builder.Build())
            {
                // Exactly one provider, the console one, so no other provider can add lines.
                Assert.IsType<ConsoleLoggerProvider>(Assert.Single(host.Services.GetServices<ILoggerProvider>()));
                log(host.Services.GetRequiredService<ILoggerFactory>());
            }
        }
        finally
        {
            // Restoring in finally keeps a failed test from leaving the console redirected.
            Console.SetOut(console);
        }
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void DevelopmentWritesEachMessageOnceOnOneTimestampedLine()
    {
        var lines = Log(Environments.Development, factory =>
        {
            var logger = factory.CreateLogger("Sample");
            using (logger.BeginScope("Order 42"))
            {
                logger.LogInformation("Hello");
            }
        });

        var line = Assert.Single(lines);
        // Expects a time with milliseconds, then the level, category and event id, the scope after
        // "=>" and the message, all on one line.
        Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3} .*info: Sample\[0\] => Order 42 Hello$", line);
    }

    [Fact]
    public void OtherEnvironmentsWriteOneJsonLineWithUtcTimestampScopeAndCyrillicText()
    {
        // A zone away from UTC, so that a local timestamp would not pass for a UTC one.
        Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
        // Drops cached zone data so the local zone follows the TZ value just set.
        TimeZoneInfo.ClearCachedData();
        var lines = Log(Environments.Production, factory =>
        {
            var logger = factory.CreateLogger("Sample");
            using (logger.BeginScope("Заказ 42"))
            {
                logger.LogInformation("Привет");
            }
        });

        var line = Assert.Single(lines);
        Assert.Contains("\"Привет\"", line);
        var root = JsonDocument.Parse(line).RootElement;
        var timestamp = root.GetProperty("Timestamp").GetString();
        Assert.Matches(@"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d\.\d{3}Z$", timestamp);
        // RoundtripKind reads the Z as UTC, so a Tokyo local time labelled Z would be nine hours
        // off and fail the one-minute window.
        Assert.InRange(DateTime.UtcNow - DateTime.Parse(timestamp, null, DateTimeStyles.RoundtripKind), TimeSpan.Zero, TimeSpan.FromMinutes(1));
        Assert.Equal("Заказ 42", root.GetProperty("Scopes")[0].GetString());
    }

    [Fact]
    public void DropsDebugAndAspNetCoreInformation()
    {
        var lines = Log(Environments.Production, factory =>
        {
            factory.CreateLogger("Sample").LogDebug("debug");
            factory.CreateLogger("Microsoft.AspNetCore.Hosting").LogInformation("aspnet info");
            factory.CreateLogger("Microsoft.AspNetCore.Hosting").LogWarning("aspnet warning");
        });

        // Only the Warning survives; the Debug and ASP.NET Core Information messages are filtered
        // out.
        Assert.Contains("aspnet warning", Assert.Single(lines));
    }
}
