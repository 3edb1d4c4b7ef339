/*
 * Adds integer Min and Max bounds, which are sent to the field as strings, and an optional icon.
 */
namespace Ralremex.FluentUI.Blazor.Configs;

public class FluentNumberInputConfig : AbstractFluentInputConfig
{
    public int? Min { get; set; }
    public int? Max { get; set; }
    public FluentIconConfig IconConfig { get; set; }
}
