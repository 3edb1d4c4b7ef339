using System.Linq.Expressions;
using Ralremex.Base.Abstractions;
using Ralremex.Base.Blazor.Inputs;
using Ralremex.FluentUI.Blazor.Configs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.FluentUI.AspNetCore.Components;

namespace Ralremex.FluentUI.Blazor.Inputs
{
    /// <summary>
    /// Renders a Fluent UI number field bound to Data, wrapped in a div styled by the config's
    /// container class.
    /// </summary>
    public class FluentNumberInput<T> : RalremexBaseInput<T> where T : struct
    {
        private FluentNumberInputConfig? _configField;

        public override IRalremexComponentConfig Config
        {
            // Reading Config before one is assigned creates a default FluentNumberInputConfig, so
            // the getter never returns null.
            get => _configField ??= new();
            // Only FluentNumberInputConfig is accepted, so the cast in _fluentInputConfig cannot
            // fail; any other type, including null, throws here.
            set => _configField = value is FluentNumberInputConfig config ?
               config :
               throw new NotSupportedException($"The type {value?.GetType()} is not supported. Config must be {typeof(FluentNumberInputConfig)}.");
        }

        private FluentNumberInputConfig _fluentInputConfig => (FluentNumberInputConfig)Config;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", _fluentInputConfig.ClassContainer);
            __builder.OpenComponent<FluentNumberField<T>>(2);
            __builder.AddComponentParameter(3, "Class", _fluentInputConfig.Class);
            __builder.AddComponentParameter(4, "Style", _fluentInputConfig.Style);
            __builder.AddComponentParameter(5, "Label", Description);
            __builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
            __builder.AddComponentParameter(7, "Disabled", _fluentInputConfig.Disabled ?? false);
            // Min and Max are passed as strings; a null limit stays null and leaves that bound
            // unset.
            __builder.AddComponentParameter(8, "Max", _fluentInputConfig.Max?.ToString());
            __builder.AddComponentParameter(9, "Min", _fluentInputConfig.Min?.ToString());
            __builder.AddComponentParameter(10, "Value", Data);
            // Writing back through the callback keeps Data in step with what the user types.
            __builder.AddComponentParameter(11, "ValueChanged", EventCallback.Factory.Create<T>(this, (__value) => Data = __value));
            // The value expression lets the field find its validation messages for Data.
            __builder.AddComponentParameter(12, "ValueExpression", (Expression<Func<T>>)(() => Data));
            __builder.AddComponentParameter(13, "ChildContent", new RenderFragment(__builder2 =>
            {
                // The icon is rendered only when an IconConfig is set; otherwise the child content
                // is empty.
                if (_fluentInputConfig.IconConfig is not null)
                {
                    __builder2.OpenComponent<FluentIcon<Icon>>(14);
                    __builder2.AddComponentParameter(15, "Value", _fluentInputConfig.IconConfig.Icon);
                    __builder2.AddComponentParameter(16, "Color", (Color?)_fluentInputConfig.IconConfig.Color);
                    // Slot is passed by enum name in lower case, either "start" or "end".
                    __builder2.AddComponentParameter(17, "Slot", _fluentInputConfig.IconConfig.Slot.ToString().ToLowerInvariant());
                    __builder2.CloseComponent();
                }
            }));
            __builder.AddComponentParameter(18, "Placeholder", _fluentInputConfig.Placeholder);

            __builder.CloseComponent();
            __builder.CloseElement();
        }
    }
}
