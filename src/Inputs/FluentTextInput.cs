using System.Linq.Expressions;
using Ralremex.Base.Abstractions;
using Ralremex.Base.Blazor.Inputs;
using Ralremex.FluentUI.Blazor.Configs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.FluentUI.AspNetCore.Components;

namespace Ralremex.FluentUI.Blazor.Inputs;

/// <summary>
/// Renders a Fluent UI text field bound to the string Data, wrapped in a div styled by the config's
/// container class.
/// </summary>
public class FluentTextInput : RalremexBaseInput<string>
{
    private FluentTextInputConfig? _configField;

    public override IRalremexComponentConfig Config
    {
        get => _configField ??= new();
        // Only FluentTextInputConfig is accepted, so the cast in _fluentInputConfig cannot fail;
        // any other type, including null, throws.
        set => _configField = value is FluentTextInputConfig config ?
            config :
            throw new NotSupportedException($"The type {value?.GetType()} is not supported. Config must be {typeof(FluentTextInputConfig)}.");
    }

    private FluentTextInputConfig _fluentInputConfig => (FluentTextInputConfig)Config;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", _fluentInputConfig.ClassContainer);
        __builder.OpenComponent<FluentTextField>(2);
        __builder.AddComponentParameter(3, "Class", _fluentInputConfig.Class);
        __builder.AddComponentParameter(4, "Style", _fluentInputConfig.Style);
        __builder.AddComponentParameter(5, "Label", Description);
        __builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
        __builder.AddComponentParameter(7, "Disabled", _fluentInputConfig.Disabled ?? false);
        __builder.AddComponentParameter(8, "Minlength", _fluentInputConfig.MinLength);
        __builder.AddComponentParameter(9, "Maxlength", _fluentInputConfig.MaxLength);
        // Password must be exactly true to mask the input; null or false shows plain text.
        __builder.AddComponentParameter(10, "TextFieldType", _fluentInputConfig.Password == true ? TextFieldType.Password : TextFieldType.Text);
        __builder.AddComponentParameter(11, "Value", Data);
        // Writing back through the callback keeps Data in step with what the user types.
        __builder.AddComponentParameter(12, "ValueChanged", EventCallback.Factory.Create<string>(this, (__value) => Data = __value));
        __builder.AddComponentParameter(13, "ValueExpression", (Expression<Func<string>>)(() => Data));

        __builder.AddAttribute(14, "ChildContent", new RenderFragment(__builder2 =>
        {
            // The icon is rendered only when an IconConfig is set.
            if (_fluentInputConfig.IconConfig is not null)
            {
                __builder2.OpenComponent<FluentIcon<Icon>>(15);
                __builder2.AddComponentParameter(16, "Value", _fluentInputConfig.IconConfig.Icon);
                __builder2.AddComponentParameter(17, "Color", (Color?)_fluentInputConfig.IconConfig.Color);
                __builder2.AddComponentParameter(18, "Slot", _fluentInputConfig.IconConfig.Slot.ToString().ToLowerInvariant());
                __builder2.CloseComponent();
            }
        }));
        __builder.AddComponentParameter(19, "Placeholder", _fluentInputConfig.Placeholder);

        __builder.CloseComponent();
        __builder.CloseElement();
    }
}
