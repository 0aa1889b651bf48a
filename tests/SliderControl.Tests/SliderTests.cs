/*
 * These xUnit tests drive the slider plugin through Program.Start, Save, Load and ApplySkin
 * against the stubbed engine and framework. Each test calls Start, which rebuilds the static
 * container and creates a fresh slider. As a result, tests share DependencyInjection.Container but
 * not the slider state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autofac;
using Common;
using Common._3dpControl;
using OwnBuilt.UI;
using SliderHost;
using UICommon._3dpControl;
using UnityEngine;
using Xunit;

namespace SliderControl.Tests
{
	public class SliderTests
	{
		[Fact]
		public void StartInitializesTheModule()
		{
			StringWriter output = new StringWriter();
			// The stubbed Debug.Log writes to the redirected console, which captures the module's
			// startup log. The redirect is not reset afterwards.
			Console.SetOut(output);
			Program.Start();
			Assert.Contains("Module <Slider> Initialize", output.ToString());
		}

		[Fact]
		public void CatalogEntryNamesTheSlider()
		{
			Program.Start();
			IControlInfo info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("SliderControl");
			Assert.Equal("滑动条", info.ControlName);
			Assert.Equal("SliderControl", info.Type);
			Assert.Equal("SliderControl", info.ThumbnailTexture.name);
		}

		[Fact]
		public void CreateMountsTheChildren()
		{
			SliderControl slider = Program.Start();
			Assert.All(new Control[] { slider.Background, slider.Fill, slider.Handle, slider.InputField, slider.Popover, slider.Label }, Assert.NotNull);
			IControlFactory factory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("SliderControl");
			// The slider's factory must reject a null GameObject with ArgumentNullException rather
			// than fail later with a null reference.
			Assert.Throws<ArgumentNullException>(() => factory.Mount(null));
		}

		[Fact]
		public void ValueIsClampedRoundedAndRaised()
		{
			SliderControl slider = Program.Start();
			List<float> raised = new List<float>();
			slider.OnValueChanged.AddListener(raised.Add);
			// Trace: with max 10, setting 12 clamps to 10 and raises 10. Turning on WholeNumbers
			// re-sets 10 unchanged, so no event fires. Setting 3.6 rounds to 4 and raises 4.
			// Setting 4.2 rounds to 4, which is equal, so nothing is raised. Min 5 pulls 4 up to 5
			// and raises 5.
			slider.MaxValue = 10;
			slider.Value = 12;
			slider.WholeNumbers = true;
			slider.Value = 3.6f;
			slider.Value = 4.2f;
			slider.MinValue = 5;
			Assert.Equal(new[] { 10f, 4f, 5f }, raised);
			Assert.Equal(5f, slider.Slider.value);
		}

		[Fact]
		public void ShowFlagsAndStyleReachTheSlider()
		{
			SliderControl slider = Program.Start();
			// GameObjects start active in the stub, so the plugin itself must hide the popover and
			// the input field.
			Assert.False(slider.Popover.gameObject.activeSelf);
			slider.ShowPopover = true;
			slider.ShowText = true;
			Assert.True(slider.Popover.gameObject.activeSelf);
			Assert.True(slider.Label.gameObject.activeSelf);
			Assert.False(slider.InputField.gameObject.activeSelf);
			slider.StyleEnum = SliderStyle.NodeStyle;
			Assert.NotNull(slider.NodeStyle);
			slider.StyleEnum = SliderStyle.DefaultStyle;
			Assert.Null(slider.Style);
		}

		[Fact]
		public void TextTemplateTakesDefaultsAndKnownFonts()
		{
			SliderControl slider = Program.Start();
			SliderTextTemplate template = slider.GetComponent<SliderExtension>().TemplateText;
			Assert.Equal(1f, slider.MaxValue);
			Assert.Equal(14, template.FontSize);
			Assert.Equal(new Color(50f / 255, 50f / 255, 50f / 255, 1f), template.TextColor);
			Assert.Equal(new Vector2(0, -25), template.TextOffset);
			Assert.True(slider.Label.IsInspectorPropertyHidden("text"));
			// GetFont returns null for Unknown, yet the template must keep SimHei, so an unknown
			// name has to leave the font unchanged. OnSerialize then reads the name back from the
			// template.
			slider.TextTemplateControl.Font = "SimHei";
			slider.TextTemplateControl.Font = "Unknown";
			Assert.Equal("SimHei", template.Font.name);
			slider.TextTemplateControl.OnSerialize();
			Assert.Equal("SimHei", slider.TextTemplateControl.Font);
		}

		[Fact]
		public void SavedSliderLoadsIntoANewOne()
		{
			SliderControl slider = Program.Start();
			slider.MaxValue = 10;
			slider.Value = 7;
			slider.Interactable = false;
			slider.ShowText = true;
			slider.TextTemplateControl.Font = "Arial";
			slider.Handle.ImageSource.Path = "handle";
			string json = Program.Save(slider);
			// FontSize still equals its declared default and is dropped by
			// DefaultValueHandling.Ignore. gameObject is declared on the engine's Component and is
			// ignored by the contract resolver.
			Assert.DoesNotContain("FontSize", json);
			Assert.DoesNotContain("gameObject", json);

			SliderControl loaded = Program.Start();
			Program.Load(loaded, json);
			// Saving the loaded copy must give identical JSON, so every saved property has to
			// survive Load.
			Assert.Equal(json, Program.Save(loaded));
			Assert.Equal("Arial", loaded.GetComponent<SliderExtension>().TemplateText.Font.name);
			Assert.Equal("handle", loaded.Handle.StaticImg.name);
		}

		[Fact]
		public void SkinPutsItsSpritesOnTheSlider()
		{
			SliderControl slider = Program.Start();
			// Json.NET accepts the single quotes. Only the listed skin entries are set, and each
			// must show up as a sprite named with that string.
			Program.ApplySkin(slider, "{'SliderSkinDefine':{'BackgroundNormal':'bn','BackgroundHighlight':'bh','FillPressed':'fp','HandleDisabled':'hd',"
				+ "'NodeStyleCircleNormal':'cn','NodeStyleCircleDisable':'cd','NodeStyleRectangleNormal':'rn','NodeStyleRectangleDisable':'rd'}}");
			ImageSpriteSwap background = slider.Background.GetComponent<ImageSpriteSwap>();
			Assert.Equal(new[] { "bn", "bn", "bh" }, new[] { slider.Background.StaticImg.name, background.Normal.name, background.HighLight.name });
			Assert.Equal("fp", slider.Fill.GetComponent<ImageSpriteSwap>().Pressed.name);
			Assert.Equal("hd", slider.Handle.GetComponent<ImageSpriteSwap>().Disabled.name);
			SliderNodeIcon icon = slider.GetComponent<SliderExtension>().NodeIcon;
			Assert.Equal(new[] { "cn", "cd", "rn", "rd" },
				new[] { icon.CircleNormalSprite.name, icon.CircleDisableSprite.name, icon.RectangleNormalSprite.name, icon.RectangleDisableSprite.name });
		}

		[Fact]
		public void SkinNeedsAnImageExtendOnTheBackground()
		{
			Program.Start();
			SkinSuiteBase skin = DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(typeof(SliderControl));
			// A bare hierarchy from SliderCreator has none of the slider's controls, and the skin
			// must refuse it with ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => skin.Apply(new SliderCreator().Create()));
		}
	}
}
