/*
 * Adds the text the switch shows for its checked and unchecked states.
 */
namespace Ralremex.FluentUI.Blazor.Configs;

public class FluentSwitchInputConfig : AbstractFluentInputConfig
{
    public string CheckedMessage { get; set; }
    public string UncheckedMessage { get; set; }
}
