/*
 * Renders a text field inside a container div and binds it two-way to the base input's string
 * Data. Config holds a FluentTextInputConfig that is created on first read. Each render reads that
 * config through a cast helper to set the class, style, disabled state, length bounds, field type
 * and placeholder, plus an optional icon placed in the start or end slot. Edits flow back into
 * Data through ValueChanged.
 */
using System.Linq.Expressions;
using Ralremex.Base.Abstractions;
using Ralremex.Base.Blazor.Inputs;
using Ralremex.FluentUI.Blazor.Configs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.FluentUI.AspNetCore.Components;

namespace Ralremex.FluentUI.Blazor.Inputs;

public class FluentTextInput : RalremexBaseInput<string>
{
    private FluentTextInputConfig? _configField;

    public override IRalremexComponentConfig Config
    {
        get => _configField ??= new();
        // Setting any other type, or null, throws NotSupportedException, which keeps the cast in
        // the helper below valid.
        set => _configField = value is FluentTextInputConfig config ?
            config :
            throw new NotSupportedException($"The type {value?.GetType()} is not supported. Config must be {typeof(FluentTextInputConfig)}.");
    }

    private FluentTextInputConfig _fluentInputConfig => (FluentTextInputConfig)Config;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", _fluentInputConfig.ClassContainer);
        builder.OpenComponent<FluentTextField>(2);
        builder.AddComponentParameter(3, "Class", _fluentInputConfig.Class);
        builder.AddComponentParameter(4, "Style", _fluentInputConfig.Style);
        builder.AddComponentParameter(5, "Label", Description);
        builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
        builder.AddComponentParameter(7, "Disabled", _fluentInputConfig.Disabled ?? false);
        // The nullable bounds are passed as they are, so an unset bound stays null.
        builder.AddComponentParameter(8, "Minlength", _fluentInputConfig.MinLength);
        builder.AddComponentParameter(9, "Maxlength", _fluentInputConfig.MaxLength);
        // Only an explicit true selects the password type; null or false gives plain text.
        builder.AddComponentParameter(10, "TextFieldType", _fluentInputConfig.Password == true ? TextFieldType.Password : TextFieldType.Text);
        builder.AddComponentParameter(11, "Value", Data);
        builder.AddComponentParameter(12, "ValueChanged", EventCallback.Factory.Create<string>(this, (value) => Data = value));
        // The lambda lets the field identify Data as the bound value.
        builder.AddComponentParameter(13, "ValueExpression", (Expression<Func<string>>)(() => Data));

        builder.AddAttribute(14, "ChildContent", new RenderFragment(childBuilder =>
        {
            // Without an icon config the fragment renders nothing.
            if (_fluentInputConfig.IconConfig is not null)
            {
                childBuilder.OpenComponent<FluentIcon<Icon>>(15);
                childBuilder.AddComponentParameter(16, "Value", _fluentInputConfig.IconConfig.Icon);
                childBuilder.AddComponentParameter(17, "Color", _fluentInputConfig.IconConfig.Color);
                // Slot.End gives the icon the text "end", and Slot.Start gives "start".
                childBuilder.AddComponentParameter(18, "Slot", _fluentInputConfig.IconConfig.Slot.ToString().ToLowerInvariant());
                childBuilder.CloseComponent();
            }
        }));
        builder.AddComponentParameter(19, "Placeholder", _fluentInputConfig.Placeholder);

        builder.CloseComponent();
        builder.CloseElement();
    }
}
