// 代替编辑器的基础控件 UnityImage、UnityText、UnityInputField，及挂载它们的工厂与输入框皮肤。
using Autofac;
using Common._3dpControl;
using UICommon._3dpControl;
using UnityEngine;

namespace UnityImage
{
	/// <summary>
	/// Empty image, text and input field controls, each with a keyed factory.
	/// </summary>
	public class UnityImage : Control
	{
		public Sprite StaticImg { get; set; }
	}

	[Register(typeof(IControlFactory), "UnityImage")]
	public class UnityImageFactory : ControlFactory<UnityImage>
	{
	}
}

namespace UnityText
{
	public class UnityText : Control
	{
	}

	[Register(typeof(IControlFactory), "UnityText")]
	public class UnityTextFactory : ControlFactory<UnityText>
	{
	}
}

namespace UnityInputField
{
	public class UnityInputField : Control
	{
	}

	[Register(typeof(IControlFactory), "UnityInputField")]
	public class UnityInputFieldFactory : ControlFactory<UnityInputField>
	{
	}

	// 输入框没有要换的图片
	public class UnityInputFieldSkinSuite : SkinSuiteBase
	{
		public override string DefaultIdentifier { get; set; }

		protected override void OnApply(GameObject target)
		{
		}
	}
}
