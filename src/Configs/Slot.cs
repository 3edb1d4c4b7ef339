namespace Ralremex.FluentUI.Blazor.Configs;

/// <summary>
/// Its name is passed as text to the icon's Slot parameter.
/// </summary>
public enum Slot
{
    Start,
    End
}
