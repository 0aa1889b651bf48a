// 代替制作方的运行时 UI 库 OwnBuilt.UI：滑动条扩展、样式、节点图标、文字模板、图片切换与创建。
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace OwnBuilt.UI
{
	/// <summary>
	/// SliderCreator builds a named child hierarchy and adds a SliderExtension. The extension's
	/// Awake finds or adds a Slider and creates the node icon and the text template. Its range and
	/// value properties pass straight through to the Slider. Its Show flags toggle children found
	/// by path, so a missing child throws a null reference. Each node icon setter raises one shared
	/// event with the new sprite.
	/// </summary>
	public enum Direction
	{
		LeftToRight,
		RightToLeft,
		BottomToTop,
		TopToBottom
	}

	public enum ShowEnum
	{
		NormalSlider
	}

	public enum SliderStyle
	{
		DefaultStyle,
		NodeStyle
	}

	public interface ISliderStyle
	{
	}

	public class NodeSliderStyle : ISliderStyle
	{
	}

	public class SpriteChanged : UnityEvent<Sprite>
	{
	}

	public class SliderNodeIcon
	{
		private readonly SpriteChanged _onSpriteChanged = new SpriteChanged();
		private Sprite _circleNormalSprite;
		private Sprite _circleDisableSprite;
		private Sprite _rectangleNormalSprite;
		private Sprite _rectangleDisableSprite;

		public SpriteChanged OnSpriteChanged { get { return _onSpriteChanged; } }
		public Sprite CircleNormalSprite { get { return _circleNormalSprite; } set { _circleNormalSprite = value; _onSpriteChanged.Invoke(value); } }
		public Sprite CircleDisableSprite { get { return _circleDisableSprite; } set { _circleDisableSprite = value; _onSpriteChanged.Invoke(value); } }
		public Sprite RectangleNormalSprite { get { return _rectangleNormalSprite; } set { _rectangleNormalSprite = value; _onSpriteChanged.Invoke(value); } }
		public Sprite RectangleDisableSprite { get { return _rectangleDisableSprite; } set { _rectangleDisableSprite = value; _onSpriteChanged.Invoke(value); } }
	}

	public class SliderTextTemplate
	{
		public Font Font { get; set; }
		public Vector2 TextOffset { get; set; }
		public FontStyle FontStyle { get; set; }
		public int FontSize { get; set; }
		public Color TextColor { get; set; }
	}

	public class ImageSpriteSwap : MonoBehaviour
	{
		public Sprite Normal { get; set; }
		public Sprite HighLight { get; set; }
		public Sprite Pressed { get; set; }
		public Sprite Disabled { get; set; }
	}

	public class SliderSkinDefine
	{
		public string BackgroundNormal { get; set; }
		public string BackgroundHighlight { get; set; }
		public string BackgroundPressed { get; set; }
		public string BackgroundDisable { get; set; }
		public string FillNormal { get; set; }
		public string FillHighlight { get; set; }
		public string FillPressed { get; set; }
		public string FillDisable { get; set; }
		public string HandleNormal { get; set; }
		public string HandleHighlight { get; set; }
		public string HandlePressed { get; set; }
		public string HandleDisabled { get; set; }
		public string NodeStyleCircleNormal { get; set; }
		public string NodeStyleCircleDisable { get; set; }
		public string NodeStyleRectangleNormal { get; set; }
		public string NodeStyleRectangleDisable { get; set; }
	}

	public class SliderExtension : MonoBehaviour
	{
		private Slider _slider;
		private SliderStyle _styleEnum;

		public Slider Slider { get { return _slider; } }
		public Slider.SliderEvent OnValueChanged { get { return _slider.onValueChanged; } }
		public SliderNodeIcon NodeIcon { get; private set; }
		public SliderTextTemplate TemplateText { get; private set; }
		public Direction Direction { get; set; }
		public ShowEnum ShowEnum { get; set; }
		public ISliderStyle Style { get; set; }

		public bool Interactable {
			get { return _slider.interactable; }
			set { _slider.interactable = value; }
		}

		public float MaxValue {
			get { return _slider.maxValue; }
			set { _slider.maxValue = value; }
		}

		public float MinValue {
			get { return _slider.minValue; }
			set { _slider.minValue = value; }
		}

		public bool WholeNumbers {
			get { return _slider.wholeNumbers; }
			set { _slider.wholeNumbers = value; }
		}

		public float Value {
			get { return _slider.value; }
			set { _slider.value = value; }
		}

		public bool ShowPopover {
			get { return Child("Handle Slide Area/Handle/Popover").activeSelf; }
			set { Child("Handle Slide Area/Handle/Popover").SetActive(value); }
		}

		public bool ShowText {
			get { return Child("Label").activeSelf; }
			set { Child("Label").SetActive(value); }
		}

		public bool ShowInputField {
			get { return Child("InputField").activeSelf; }
			set { Child("InputField").SetActive(value); }
		}

		// 节点样式才有样式对象
		public SliderStyle StyleEnum {
			get { return _styleEnum; }
			set {
				_styleEnum = value;
				Style = value == SliderStyle.NodeStyle ? new NodeSliderStyle() : null;
			}
		}

		private void Awake()
		{
			_slider = GetComponent<Slider>();
			if (!_slider) _slider = gameObject.AddComponent<Slider>();
			NodeIcon = new SliderNodeIcon();
			TemplateText = new SliderTextTemplate();
		}

		private GameObject Child(string path)
		{
			return transform.Find(path).gameObject;
		}
	}

	public class SliderCreator
	{
		public GameObject Create()
		{
			GameObject slider = new GameObject("Slider");
			AddChild(slider, "Background").AddComponent<ImageSpriteSwap>();
			AddChild(AddChild(slider, "Fill Area"), "Fill").AddComponent<ImageSpriteSwap>();
			GameObject handle = AddChild(AddChild(slider, "Handle Slide Area"), "Handle");
			handle.AddComponent<ImageSpriteSwap>();
			AddChild(handle, "Popover");
			AddChild(slider, "InputField");
			AddChild(slider, "Label");
			slider.AddComponent<SliderExtension>();
			return slider;
		}

		private static GameObject AddChild(GameObject parent, string name)
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child;
		}
	}
}
