/*
 * Exposes the slider settings of a SliderExtension on the same GameObject as this control's own
 * serializable properties. Every getter and setter forwards to that component, so the values are
 * stored there and not here. OnAwake gets or adds the extension, finds the child parts by fixed
 * paths, and wraps the extension's node icon and text template in helper objects. Init then copies
 * the template's font name. OnSerialize repeats Init so the saved font name follows the template,
 * and OnStart writes the stored name back through the font manager.
 */
using UICommon.Serialize;
using UICommon.Inspector;
using NAssetsDatabase;
using OwnBuilt.UI;
using UnityEngine;
using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;
using Newtonsoft.Json;
using UnityEngine.UI;
using UnityImage;
using UnityInputField;
using UnityText;
using Common._3dpControl;

namespace SliderControl
{
	[RequireComponent(typeof(SliderExtension))]
	[DefaultValueClass]
	public class SliderControl : Control
	{
		/// <summary>
		/// Assigned in OnAwake; every property below dereferences it, so reading or writing them
		/// before OnAwake has run throws a null reference.
		/// </summary>
		private SliderExtension _sliderExtension;

		/// <summary>
		/// JsonIgnore keeps these live Unity objects out of the Newtonsoft output; only the plain
		/// settings are serialized.
		/// </summary>
		[JsonIgnore] public Slider Slider { get { return _sliderExtension.Slider; } }
		[JsonIgnore] public Slider.SliderEvent OnValueChanged { get { return _sliderExtension.OnValueChanged; } }

		#region 属性
		[DefaultValue(true)]
		public bool Interactable {
			get { return _sliderExtension.Interactable; }
			set { _sliderExtension.Interactable = value; }
		}

		[DefaultValue(Direction.LeftToRight)]
		public Direction Direction {
			get { return _sliderExtension.Direction; }
			set { _sliderExtension.Direction = value; }
		}
		[DefaultValue(1f)]
		public float MaxValue {
			get { return _sliderExtension.MaxValue; }
			set { _sliderExtension.MaxValue = value; }
		}

		[DefaultValue(0f)]
		public float MinValue {
			get { return _sliderExtension.MinValue; }
			set { _sliderExtension.MinValue = value; }
		}

		[DefaultValue(false)]
		public bool WholeNumbers {
			get { return _sliderExtension.WholeNumbers; }
			set { _sliderExtension.WholeNumbers = value; }
		}

		[DefaultValue(0f)]
		public float Value {
			get { return _sliderExtension.Value; }
			set { _sliderExtension.Value = value; }
		}

		[DefaultValue(false)]
		public bool ShowPopover
		{
			get { return _sliderExtension.ShowPopover; }
			set { _sliderExtension.ShowPopover = value; }
		}

		[DefaultValue(false)]
		public bool ShowText
		{
			get { return _sliderExtension.ShowText; }
			set { _sliderExtension.ShowText = value; }
		}

		[DefaultValue(false)]
		public bool ShowInputField
		{
			get { return _sliderExtension.ShowInputField; }
			set { _sliderExtension.ShowInputField = value; }
		}

		[DefaultValue(ShowEnum.NormalSlider)]
		public ShowEnum ShowEnum
		{
			get { return _sliderExtension.ShowEnum; }
			set { _sliderExtension.ShowEnum = value; }
		}

		[DefaultValue(SliderStyle.DefaultStyle)]
		public SliderStyle StyleEnum {
			get { return _sliderExtension.StyleEnum; }
			set { _sliderExtension.StyleEnum = value; }
		}

		public ISliderStyle Style
		{
			get { return _sliderExtension.Style; }
			set { _sliderExtension.Style = value; }
		}
		#endregion

		public SliderNodeIconAsset NodeIconAsset { get; set; }
		public SliderTextTemplateControl TextTemplateControl { get; set; }
		/// <summary>
		/// The as-cast gives null whenever Style is not a NodeSliderStyle, so callers must check
		/// the result.
		/// </summary>
		[JsonIgnore] public NodeSliderStyle NodeStyle { get { return Style as NodeSliderStyle; } }

		public UnityImageExtend Background { get; set; }
		public UnityImageExtend Fill { get; set; }
		public UnityImageExtend Handle { get; set; }
		public UnityInputField.UnityInputField InputField { get; set; }
		public UnityImage.UnityImage Popover { get; set; }
		public UnityText.UnityText Label { get; set; }

		protected override void OnAwake()
		{
			base.OnAwake();
			_sliderExtension = GetComponent<SliderExtension>();
			// A fallback that adds the extension if none is found, so the lines below never work
			// on a null extension.
			if (!_sliderExtension) _sliderExtension = gameObject.AddComponent<SliderExtension>();
			//背景图片对象
			Background = transform.Find("Background").GetComponent<UnityImageExtend>();
			//填充图片对象
			Fill = transform.Find("Fill Area/Fill").GetComponent<UnityImageExtend>();
			//滑动图片对象
			Handle = transform.Find("Handle Slide Area/Handle").GetComponent<UnityImageExtend>();
			//数值显示的InputField
			InputField = transform.Find("InputField").GetComponent<UnityInputField.UnityInputField>();
			//气泡
			Popover = transform.Find("Handle Slide Area/Handle/Popover").GetComponent<UnityImage.UnityImage>();
			//标签
			Label = transform.Find("Label").GetComponent<UnityText.UnityText>();
			//图标资源管理
			NodeIconAsset = new SliderNodeIconAsset(gameObject, _sliderExtension.NodeIcon);
			//文字资源管理
			TextTemplateControl = new SliderTextTemplateControl(_sliderExtension.TemplateText);
			// Must follow the creation of TextTemplateControl just above, because Init reads from
			// it. The child paths above match those SliderFactory mounts; if a child is renamed,
			// Find returns null and the GetComponent call throws.
			Init();
		}

		protected override void OnStart()
		{
			base.OnStart();
			Label.HideInspectorProperty("text");
			// Pushes the font name stored by Init or by deserialization back onto the template
			// through the font manager.
			TextTemplateControl.OnStart();
		}

		/// <summary>
		/// Shared by OnAwake and OnSerialize so both keep TextTemplateControl's font name in step
		/// with the template's current font.
		/// </summary>
		private void Init()
		{
			TextTemplateControl.OnSerialize();
		}

		/// <summary>
		/// The base step runs first, then the font name is refreshed so the serialized Font
		/// reflects the template at that moment.
		/// </summary>
		public override void OnSerialize()
		{
			base.OnSerialize();
			Init();
		}
	}
}
