/*
 * Adds optional minimum and maximum length bounds to the shared input settings.
 */
namespace Ralremex.FluentUI.Blazor.Configs;

public class FluentAreaInputConfig : AbstractFluentInputConfig
{
    public int? MinLength { get; set; }
    public int? MaxLength { get; set; }
}
