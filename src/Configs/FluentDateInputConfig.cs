/*
 * Adds an optional icon description to the shared input settings.
 */
namespace Ralremex.FluentUI.Blazor.Configs;

public class FluentDateInputConfig : AbstractFluentInputConfig
{
    public FluentIconConfig IconConfig { get; set; }
}
