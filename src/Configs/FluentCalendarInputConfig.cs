/*
 * Adds no members; it is a distinct config type carrying only the shared input settings.
 */
namespace Ralremex.FluentUI.Blazor.Configs
{
    public class FluentCalendarInputConfig : AbstractFluentInputConfig
    {
    }
}
