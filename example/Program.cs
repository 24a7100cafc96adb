/*
 * Builds a generic host with the Telvalor logging setup and writes sample messages: an Information
 * message with named values inside a scope, then Debug, Information and Warning messages whose
 * texts say whether the level filters should let them through.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Telvalor.Extensions.Logging;

var builder = Host.CreateApplicationBuilder(args);
builder.Logging.AddTelvalorLogging(builder.Environment);
using var host = builder.Build();

var factory = host.Services.GetRequiredService<ILoggerFactory>();
var logger = factory.CreateLogger("Example");
using (logger.BeginScope("Заказ {OrderId}", 42))
{
    logger.LogInformation("Привет, {Name}", "мир");
}
logger.LogDebug("Not written: below Information");
factory.CreateLogger("Microsoft.AspNetCore.Hosting").LogInformation("Not written: below Warning");
factory.CreateLogger("Microsoft.AspNetCore.Hosting").LogWarning("Written: Warning");
