// 代替编辑器框架 Common：控件目录、缩略图、控件基类与工厂、带默认值的挂载。
using System;
using System.Collections.Generic;
using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;
using System.IO;
using System.Reflection;
using UICommon.Serialize;
using UnityEngine;

namespace Common
{
	/// <summary>
	/// Holds a catalog attribute, a catalog entry interface and a thumbnail lookup. It also has a
	/// Control base that forwards Awake and Start to overridable hooks, and factories that add a
	/// control and fill its properties from DefaultValue attributes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ControlCatalogAttribute : Attribute
	{
		public enum CatalogType
		{
			Container
		}

		public CatalogType Type { get; set; }
	}

	public interface IControlInfo
	{
		string ControlName { get; }
		Texture2D ThumbnailTexture { get; }
		string Tooltip { get; }
		string Type { get; }
	}

	public static class ResourceLoader
	{
		// 插件旁的 Thumbnails/<type>.png，没有时为 null
		public static Texture2D GetThumbnail(string type)
		{
			string path = Path.Combine(AppContext.BaseDirectory, "Thumbnails", type + ".png");
			return File.Exists(path) ? new Texture2D { name = type } : null;
		}
	}
}

namespace Common._3dpControl
{
	public interface IControl
	{
	}

	public interface IControlFactory
	{
		IControl Create();
		IControl Mount(GameObject gameObject);
	}

	public class Control : MonoBehaviour, IControl
	{
		private readonly List<string> _hiddenInspectorProperties = new List<string>();

		protected void Awake()
		{
			OnAwake();
		}

		protected void Start()
		{
			OnStart();
		}

		protected virtual void OnAwake()
		{
		}

		protected virtual void OnStart()
		{
		}

		public virtual void OnSerialize()
		{
		}

		public void HideInspectorProperty(string name)
		{
			_hiddenInspectorProperties.Add(name);
		}

		public bool IsInspectorPropertyHidden(string name)
		{
			return _hiddenInspectorProperties.Contains(name);
		}
	}

	public class ControlFactory<T> : IControlFactory where T : Control, new()
	{
		public IControl Create()
		{
			return Mount(new GameObject(typeof(T).Name));
		}

		public IControl Mount(GameObject gameObject)
		{
			return gameObject.AddComponentAndInitialize<T>();
		}
	}

	public static class GameObjectExtension
	{
		public static T AddComponentAndInitialize<T>(this GameObject gameObject) where T : Component, new()
		{
			T component = gameObject.AddComponent<T>();
			Initialize(component);
			return component;
		}

		// 设为 [DefaultValue] 声明的值，并进入 [DefaultValueClass] 类的属性值
		private static void Initialize(object target)
		{
			foreach (PropertyInfo property in target.GetType().GetProperties())
			{
				DefaultValueAttribute defaultValue = property.GetCustomAttribute<DefaultValueAttribute>();
				if (defaultValue != null) property.SetValue(target, defaultValue.Value);
				else if (property.PropertyType.IsDefined(typeof(DefaultValueClassAttribute))) Initialize(property.GetValue(target));
			}
		}
	}
}
