namespace Ralremex.Base.Abstractions;

/// <summary>
/// Marks the settings object that drives a Ralremex component.
/// </summary>
public interface IRalremexComponentConfig
{
}
