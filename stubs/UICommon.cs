// 代替编辑器框架 UICommon：序列化默认值、检查器标签、字体管理、皮肤套件与过渡状态。
using System;
using System.ComponentModel;
using NAssetsDatabase;
using UnityEngine;

namespace UICommon.Serialize
{
	/// <summary>
	/// Provides attributes for defaults and labels and a font lookup. It also has a skin base whose
	/// string overload copies an identifier and path onto a target's AssetSprite property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class DefaultValueClassAttribute : Attribute
	{
	}

	// 默认值为 Vector2（前两个数）或 Color（四个数）
	public class UIDefaultValueAttribute : DefaultValueAttribute
	{
		public UIDefaultValueAttribute(Type type, float x, float y, float z, float w)
			: base(type == typeof(Vector2) ? (object)new Vector2(x, y) : new Color(x, y, z, w))
		{
		}
	}
}

namespace UICommon.Inspector
{
	[AttributeUsage(AttributeTargets.Property)]
	public class InspectorLabelAttribute : Attribute
	{
		public InspectorLabelAttribute(string label)
		{
		}
	}
}

namespace UICommon.Fonts
{
	public interface IFontManager
	{
		Font GetFont(string name);
	}
}

namespace UICommon._3dpControl
{
	public abstract class SkinSuiteBase
	{
		public abstract string DefaultIdentifier { get; set; }

		protected abstract void OnApply(GameObject target);

		public void Apply(GameObject target)
		{
			OnApply(target);
		}

		protected void RegisterAsSkin(GameObject target, SkinSuiteBase skin)
		{
			skin.Apply(target);
		}

		// 把目标上该名的 AssetSprite 指向给定的标识与路径
		protected void RegisterAsSkin(object target, string property, AssetSprite sprite)
		{
			AssetSprite asset = (AssetSprite)target.GetType().GetProperty(property).GetValue(target, null);
			asset.Identifier = sprite.Identifier;
			asset.Path = sprite.Path;
		}
	}
}

namespace UICommon._3dpControl.ControlTransition
{
	public enum TranstionStaus
	{
		Highlighted,
		Pressed,
		Disabled
	}
}
