namespace Ralremex.FluentUI.Blazor.Configs;

/// <summary>
/// Its name is passed in lower case as text to the icon's Slot parameter.
/// </summary>
public enum Slot
{
    Start,
    End
}
