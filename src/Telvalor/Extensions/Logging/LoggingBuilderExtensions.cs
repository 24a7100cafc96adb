/*
 * Replaces all registered logging providers with one console logger chosen by host environment
 * (single-line text in development, JSON elsewhere), then applies the same level rules to either.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;

namespace Telvalor.Extensions.Logging;

public static class LoggingBuilderExtensions
{
    public static ILoggingBuilder AddTelvalorLogging(this ILoggingBuilder builder, IHostEnvironment environment)
    {
        builder.ClearProviders();

        if (environment.IsDevelopment())
        {
            builder.AddSimpleConsole(options =>
            {
                options.TimestampFormat = "HH:mm:ss.fff ";
                options.IncludeScopes = true;
                options.SingleLine = true;
            });
        }
        else
        {
            builder.AddJsonConsole(options =>
            {
                options.IncludeScopes = true;
                // The literal Z suffix is correct only because UseUtcTimestamp below writes times
                // in UTC.
                options.TimestampFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";
                options.UseUtcTimestamp = true;
                options.JsonWriterOptions = new JsonWriterOptions
                {
                    Encoder = JavaScriptEncoder.Create(UnicodeRanges.BasicLatin, UnicodeRanges.Cyrillic),
                    Indented = false
                };
            });
        }

        builder.SetMinimumLevel(LogLevel.Information);
        // This category prefix rule overrides the Information minimum, so Information logs from
        // Microsoft.AspNetCore.Hosting are dropped while warnings still pass.
        builder.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);

        return builder;
    }
}
