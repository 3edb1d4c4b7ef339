/*
 * Describes an optional icon by its glyph, its color and its Slot, which inputs pass as lowercase
 * text.
 */
using Microsoft.FluentUI.AspNetCore.Components;

namespace Ralremex.FluentUI.Blazor.Configs;

public class FluentIconConfig
{
    public Icon Icon { get; set; }
    public Color Color { get; set; }
    public Slot Slot { get; set; }
}
