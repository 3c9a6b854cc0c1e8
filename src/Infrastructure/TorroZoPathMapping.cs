/*
 * Pairs a required development path and production path with an optional description.
 */
namespace TorroZo.Common.Infrastructure;

public class TorroZoPathMapping
{
    public required string DevelopmentPath { get; set; }
    public required string ProductionPath { get; set; }
    public string Description { get; set; } = string.Empty;
}
