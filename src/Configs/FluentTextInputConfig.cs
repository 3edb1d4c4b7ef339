/*
 * Adds length bounds, a Password flag that selects the masked field type only when true, and an
 * optional icon.
 */
namespace Ralremex.FluentUI.Blazor.Configs;

public class FluentTextInputConfig : AbstractFluentInputConfig
{
    public int? MinLength { get; set; }
    public int? MaxLength { get; set; }
    public bool? Password { get; set; }
    public FluentIconConfig IconConfig { get; set; }
}
