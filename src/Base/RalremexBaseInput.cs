using Ralremex.Base.Abstractions;
using Microsoft.AspNetCore.Components;

namespace Ralremex.Base.Blazor.Inputs;

/// <summary>
/// Base of the inputs: the value bound to the field, its label, whether it is read only, and the
/// config that drives it, each a parameter a host page can set.
/// </summary>
public abstract class RalremexBaseInput<T> : ComponentBase
{
    [Parameter]
    public abstract IRalremexComponentConfig Config { get; set; }

    [Parameter]
    public T Data { get; set; } = default!;

    [Parameter]
    public string Description { get; set; } = default!;

    [Parameter]
    public bool ReadOnly { get; set; }
}
