/*
 * Renders a switch inside a container div and binds it two-way to the base input's bool Data.
 * Config holds a FluentSwitchInputConfig that is created on first read and rejects any other type.
 * Each render reads that config through a cast helper to set the class, style, disabled state and
 * the checked and unchecked messages. ValueChanged writes edits back into Data.
 */
using System.Linq.Expressions;
using Ralremex.Base.Abstractions;
using Ralremex.Base.Blazor.Inputs;
using Ralremex.FluentUI.Blazor.Configs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.FluentUI.AspNetCore.Components;

namespace Ralremex.FluentUI.Blazor.Inputs;

public class FluentSwitchInput : RalremexBaseInput<bool>
{
   private FluentSwitchInputConfig? _configField;

    public override IRalremexComponentConfig Config
    {
        get => _configField ??= new();
        // Any other type, or null, throws NotSupportedException, so the cast helper below cannot
        // fail.
        set => _configField = value is FluentSwitchInputConfig config ?
           config :
           throw new NotSupportedException($"The type {value?.GetType()} is not supported. Config must be {typeof(FluentSwitchInputConfig)}.");
    }

    private FluentSwitchInputConfig _fluentInputConfig => (FluentSwitchInputConfig)Config;


    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", _fluentInputConfig.ClassContainer);
        builder.OpenComponent<FluentSwitch>(2);
        builder.AddComponentParameter(3, "Class", _fluentInputConfig.Class);
        builder.AddComponentParameter(4, "Style", _fluentInputConfig.Style);
        builder.AddComponentParameter(5, "Label", Description);
        builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
        // An unset Disabled is sent as false.
        builder.AddComponentParameter(7, "Disabled", _fluentInputConfig.Disabled ?? false);
        builder.AddComponentParameter(8, "CheckedMessage", _fluentInputConfig.CheckedMessage);
        builder.AddComponentParameter(9, "UncheckedMessage", _fluentInputConfig.UncheckedMessage);
        builder.AddComponentParameter(10, "Value", Data);
        builder.AddComponentParameter(11, "ValueChanged", EventCallback.Factory.Create<bool>(this, (value) => Data = value));
        // Unlike the number and text inputs, this input passes no placeholder and no child
        // content.
        builder.AddComponentParameter(12, "ValueExpression", (Expression<Func<bool>>)(() => Data));
        
        builder.CloseComponent();
        builder.CloseElement();
    }
}
