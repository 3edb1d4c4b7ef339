/*
 * Renders a generic numeric field inside a container div and binds it two-way to the base input's
 * Data. The Config property holds a FluentNumberInputConfig that is created on first read. Each
 * render reads that config through a cast helper to set the class, style, label, bounds,
 * placeholder and an optional icon. Edits from the field flow back into Data through ValueChanged,
 * and ValueExpression gives the field a lambda that names Data.
 */
using System.Linq.Expressions;
using Ralremex.Base.Abstractions;
using Ralremex.Base.Blazor.Inputs;
using Ralremex.FluentUI.Blazor.Configs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.FluentUI.AspNetCore.Components;

namespace Ralremex.FluentUI.Blazor.Inputs
{
    public class FluentNumberInput<T> : RalremexBaseInput<T> where T : struct
    {
        private FluentNumberInputConfig? _configField;

        /// <summary>
        /// Setting any other config type, or null, throws NotSupportedException. Because the getter
        /// fills a null field, reads never return null.
        /// </summary>
        public override IRalremexComponentConfig Config
        {
            get => _configField ??= new();
            set => _configField = value is FluentNumberInputConfig config ?
               config :
               throw new NotSupportedException($"The type {value?.GetType()} is not supported. Config must be {typeof(FluentNumberInputConfig)}.");
        }

        /// <summary>
        /// The cast cannot fail, because the setter only stores a FluentNumberInputConfig.
        /// </summary>
        private FluentNumberInputConfig _fluentInputConfig => (FluentNumberInputConfig)Config;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", _fluentInputConfig.ClassContainer);
            builder.OpenComponent<FluentNumberField<T>>(2);
            builder.AddComponentParameter(3, "Class", _fluentInputConfig.Class);
            builder.AddComponentParameter(4, "Style", _fluentInputConfig.Style);
            builder.AddComponentParameter(5, "Label", Description);
            builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
            builder.AddComponentParameter(7, "Disabled", _fluentInputConfig.Disabled ?? false);
            // The bounds go to the field as strings. A null bound stays null rather than becoming
            // an empty string, because of the null-conditional call.
            builder.AddComponentParameter(8, "Max", _fluentInputConfig.Max?.ToString());
            builder.AddComponentParameter(9, "Min", _fluentInputConfig.Min?.ToString());
            builder.AddComponentParameter(10, "Value", Data);
            builder.AddComponentParameter(11, "ValueChanged", EventCallback.Factory.Create<T>(this, (value) => Data = value));
            // The expression lets the field identify Data as its bound value, for example when it
            // builds its field identifier.
            builder.AddComponentParameter(12, "ValueExpression", (Expression<Func<T>>)(() => Data));
            builder.AddComponentParameter(13, "ChildContent", new RenderFragment(childBuilder =>
            {
                // Without an icon config the child content renders nothing.
                if (_fluentInputConfig.IconConfig is not null)
                {
                    childBuilder.OpenComponent<FluentIcon<Icon>>(14);
                    childBuilder.AddComponentParameter(15, "Value", _fluentInputConfig.IconConfig.Icon);
                    childBuilder.AddComponentParameter(16, "Color", _fluentInputConfig.IconConfig.Color);
                    // Slot is passed by enum name in lower case, either "start" or "end".
                    childBuilder.AddComponentParameter(17, "Slot", _fluentInputConfig.IconConfig.Slot.ToString().ToLowerInvariant());
                    childBuilder.CloseComponent();
                }
            }));
            builder.AddComponentParameter(18, "Placeholder", _fluentInputConfig.Placeholder);

            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
