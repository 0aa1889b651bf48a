/*
 * Inspector wrapper over a SliderTextTemplate that forwards offset, style, size and color straight
 * to the template. The font is kept as a name. OnSerialize copies the template font's name, and
 * setting Font resolves that name through the injected IFontManager. OnStart reapplies the stored
 * name, so a restored name reaches the template.
 */
using System;
using System.ComponentModel;
using UICommon.Inspector;
using UICommon.Serialize;
using Autofac;
using UICommon.Fonts;

namespace SliderControl
{
	[Serializable]
	[DefaultValueClass]
	public class SliderTextTemplateControl
	{
		public SliderTextTemplateControl(OwnBuilt.UI.SliderTextTemplate template)
		{
			_textTemplate = template;
			_fontManager = DependencyInjection.Container.Resolve<IFontManager>();
			OnSerialize();
		}

		public void OnSerialize()
		{
			// A template with no font records an empty name instead of throwing.
			_font = null == _textTemplate.Font ? "" : _textTemplate.Font.name;
		}

		public void OnStart()
		{
			Font = _font;
		}

		[UIDefaultValue(typeof(UnityEngine.Vector2), 0, -25.0f, 0, 1.0f)]
		public UnityEngine.Vector2 TextOffset {
			get { return _textTemplate.TextOffset; }
			set { _textTemplate.TextOffset = value; }
		}

		[DefaultValue("")]
		public string Font {
			get { return _font; }
			set {
				_font = value;
				// If the manager returns no font, the name is still stored but the template keeps
				// its previous font.
				var font = _fontManager.GetFont(Font);
				if (font) _textTemplate.Font = font;			
			}
		}

		[DefaultValue(UnityEngine.FontStyle.Normal)]
		public UnityEngine.FontStyle FontStyle {
			get { return _textTemplate.FontStyle; }
			set { _textTemplate.FontStyle = value; }
		}

		[DefaultValue(14)]
		public int FontSize {
			get { return _textTemplate.FontSize; }
			set { _textTemplate.FontSize = value; }
		}

		[UIDefaultValue(typeof(UnityEngine.Color), 50f / 255, 50f / 255, 50f / 255, 1f)]
		public UnityEngine.Color TextColor {
			get { return _textTemplate.TextColor; }
			set { _textTemplate.TextColor = value; }
		}

		private string _font;
		private readonly OwnBuilt.UI.SliderTextTemplate _textTemplate;
		private readonly IFontManager _fontManager;

	}
}
