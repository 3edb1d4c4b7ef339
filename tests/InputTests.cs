/*
 * Renders each Fluent input with bUnit and checks that its config reaches the web component as
 * attributes, slots and messages. It also checks that an event raised on that element writes back
 * to Data, and that changing the config and re-rendering updates the output. The constructor
 * registers Fluent UI services and loose JS interop for every test.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FluentUI.AspNetCore.Components;
using Ralremex.FluentUI.Blazor.Configs;
using Ralremex.FluentUI.Blazor.Inputs;
using Xunit;

namespace Ralremex.FluentUI.Blazor.Tests;

public class InputTests : BunitContext
{
    /// <summary>
    /// Any valid path would do; the icon test only looks for an svg element and reads its slot
    /// attribute.
    /// </summary>
    private static readonly Icon TestIcon = new("Test", IconVariant.Regular, IconSize.Size20, "<path d=\"M0 0h20v20H0z\"/>");

    public InputTests()
    {
        Services.AddFluentUIComponents();
        // Loose mode lets JS interop calls the test has not set up return defaults instead of
        // failing the render.
        JSInterop.Mode = JSRuntimeMode.Loose;
    }

    [Fact]
    public void TextInput_passes_its_settings_and_typed_text_reaches_Data()
    {
        var config = new FluentTextInputConfig { MinLength = 2, MaxLength = 5, Placeholder = "Your name" };
        var input = Render<FluentTextInput>(p => p.Add(x => x.Config, config).Add(x => x.Description, "Name"));
        var field = input.Find("fluent-text-field");
        Assert.Equal("2", field.GetAttribute("minlength"));
        Assert.Equal("5", field.GetAttribute("maxlength"));
        Assert.Equal("Your name", field.GetAttribute("placeholder"));
        Assert.Equal("text", field.GetAttribute("type"));
        Assert.Contains("Name", input.Find("label").TextContent);

        // Raises the element's change event with the text, and the binding copies it into Data.
        field.Change("Ada");
        Assert.Equal("Ada", input.Instance.Data);

        // Changing the config object that was passed in and re-rendering is enough to switch the
        // field type to password.
        config.Password = true;
        input.Render();
        Assert.Equal("password", input.Find("fluent-text-field").GetAttribute("type"));
    }

    [Fact]
    public void NumberInput_passes_bounds_as_strings_and_typed_number_reaches_Data()
    {
        var config = new FluentNumberInputConfig { Min = 1, Placeholder = "Age" };
        var input = Render<FluentNumberInput<int>>(p => p.Add(x => x.Config, config));
        var field = input.Find("fluent-number-field");
        Assert.Equal("1", field.GetAttribute("min"));
        // Max was never set, so no max attribute is written at all.
        Assert.False(field.HasAttribute("max"));
        Assert.Equal("Age", field.GetAttribute("placeholder"));

        field.Change("42");
        Assert.Equal(42, input.Instance.Data);
    }

    [Fact]
    public void SwitchInput_shows_its_messages_and_toggling_reaches_Data()
    {
        var config = new FluentSwitchInputConfig { CheckedMessage = "On", UncheckedMessage = "Off" };
        var input = Render<FluentSwitchInput>(p => p.Add(x => x.Config, config).Add(x => x.Description, "Subscribed"));
        Assert.Equal("On", input.Find("[slot=checked-message]").TextContent);
        Assert.Equal("Off", input.Find("[slot=unchecked-message]").TextContent);

        // The switch reports toggles through the onswitchcheckedchange event with
        // CheckboxChangeEventArgs, not a plain change event.
        input.Find("fluent-switch").TriggerEvent("onswitchcheckedchange", new CheckboxChangeEventArgs { Checked = true });
        Assert.True(input.Instance.Data);
    }

    [Fact]
    public void Inputs_refuse_another_config_type_and_null()
    {
        // The Config setter throws by itself, so nothing needs rendering, and a null config is
        // refused like a config of the wrong type.
        Assert.Throws<NotSupportedException>(() => new FluentTextInput { Config = new FluentNumberInputConfig() });
        Assert.Throws<NotSupportedException>(() => new FluentNumberInput<int> { Config = new FluentTextInputConfig() });
        Assert.Throws<NotSupportedException>(() => new FluentSwitchInput { Config = null! });
    }

    [Fact]
    public void Input_given_no_config_uses_the_default_one()
    {
        // Renders without any Config parameter; the default config still yields the container
        // class and leaves the switch enabled.
        var input = Render<FluentSwitchInput>();
        Assert.Equal("fluent-input-container", input.Find("div").ClassName);
        Assert.False(input.Find("fluent-switch").HasAttribute("disabled"));
    }

    [Fact]
    public void Icon_is_rendered_only_when_IconConfig_is_set_in_its_lower_case_slot()
    {
        var config = new FluentTextInputConfig();
        var text = Render<FluentTextInput>(p => p.Add(x => x.Config, config));
        Assert.Empty(text.FindAll("svg"));

        // Slot.Start should appear in the markup as the lower-case slot value start.
        config.IconConfig = new FluentIconConfig { Icon = TestIcon, Slot = Slot.Start };
        text.Render();
        Assert.Equal("start", text.Find("svg").GetAttribute("slot"));

        var number = Render<FluentNumberInput<int>>(p => p.Add(x => x.Config,
            new FluentNumberInputConfig { IconConfig = new FluentIconConfig { Icon = TestIcon, Slot = Slot.End } }));
        Assert.Equal("end", number.Find("svg").GetAttribute("slot"));
    }
}
