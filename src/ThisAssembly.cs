#pragma warning disable
using System;

/// <summary>
/// Provides project-related information emitted as part of the build.
/// </summary>
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.7.115.8147")]
internal static class ThisAssembly
{
    /// <summary>
    /// The assembly version (e.g. 1.0.45).
    /// </summary>
    internal const string AssemblyVersion = "1.0.0.0";

    /// <summary>
    /// The assembly informational version (e.g. 1.0.45-pre+gb646472).
    /// </summary>
    internal const string AssemblyInformationalVersion = "1.0.9+b64365ff03";

    /// <summary>
    /// The assembly file version (e.g. 1.0.45.6).
    /// </summary>
    internal const string AssemblyFileVersion = "1.0.9.46659";

    /// <summary>
    /// Whether this build was produced from a public, tagged, release build.
    /// </summary>
    internal const bool IsPublicRelease = true;

    /// <summary>
    /// Whether this build's version has a pre-release suffix.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// The git commit ID (hash)
    /// </summary>
    internal const string GitCommitId = "b64365ff0369afd5337c7280b264cdf959d018a8";

    /// <summary>
    /// The git commit author date
    /// </summary>
    internal static readonly DateTime GitCommitAuthorDate = new DateTime(638980300590000000L, DateTimeKind.Utc);

    /// <summary>
    /// The git commit date
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(638980300590000000L, DateTimeKind.Utc);

    /// <summary>
    /// The assembly configuration (e.g. Release).
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The assembly's title.
    /// </summary>
    internal const string AssemblyTitle = "Telvalor.Extensions.Logging";

    /// <summary>
    /// The assembly name's version (e.g. 1.0.45.0).
    /// </summary>
    internal const string AssemblyName = "Telvalor.Extensions.Logging";

    /// <summary>
    /// The root namespace of this project.
    /// </summary>
    internal const string RootNamespace = "Telvalor.Extensions.Logging";
}
#pragma warning restore
