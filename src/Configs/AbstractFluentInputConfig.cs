/*
 * Holds settings every input config shares: the container class defaults to
 * "fluent-input-container", and the shown inputs send a null Disabled as false.
 */
using Ralremex.Base.Abstractions;

namespace Ralremex.FluentUI.Blazor.Configs;

public abstract class AbstractFluentInputConfig : IRalremexComponentConfig
{
    public string Class { get; set; }
    public string Style { get; set; }
    public string ClassContainer { get; set; } = "fluent-input-container";
    public string Placeholder { get; set; }
    public bool? Disabled { get; set; }
}
