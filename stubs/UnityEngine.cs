// 代替 Unity 引擎的简单替身：没有渲染，只有插件用到的对象、组件与层级。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects, components and a transform tree without rendering. GameObject owns its component
	/// list and finds children by slash-separated names. Slider clamps values, rounds them and
	/// raises a change event.
	/// </summary>
	public class Object
	{
		public string name { get; set; }

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GameObject : Object
	{
		private readonly List<Component> _components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			activeSelf = true;
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// 同引擎一样，在第一帧之前先 Awake 再 Start
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			_components.Add(component);
			SendMessage(component, "Awake");
			// Here Start runs at once inside AddComponent, unlike Unity, which defers Start until
			// just before the component's first frame update.
			SendMessage(component, "Start");
			return component;
		}

		public T GetComponent<T>()
		{
			return _components.OfType<T>().FirstOrDefault();
		}

		private static void SendMessage(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(component, null);
		}
	}

	public class Transform : Component
	{
		private readonly List<Transform> _children = new List<Transform>();
		private Transform _parent;

		public Transform parent {
			get { return _parent; }
			set { _parent = value; value._children.Add(this); }
		}

		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string name in path.Split('/'))
				found = found?._children.Find(child => child.gameObject.name == name);
			return found;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Sprite : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class Font : Object
	{
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public enum FontStyle
	{
		Normal,
		Bold,
		Italic,
		BoldAndItalic
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent<T0>
	{
		private Action<T0> _calls;

		public void AddListener(Action<T0> call)
		{
			_calls += call;
		}

		public void Invoke(T0 arg0)
		{
			if (_calls != null) _calls(arg0);
		}
	}

	public class UnityEvent<T0, T1>
	{
		private Action<T0, T1> _calls;

		public void AddListener(Action<T0, T1> call)
		{
			_calls += call;
		}

		public void Invoke(T0 arg0, T1 arg1)
		{
			if (_calls != null) _calls(arg0, arg1);
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Slider : MonoBehaviour
	{
		public class SliderEvent : UnityEvent<float>
		{
		}

		private readonly SliderEvent _onValueChanged = new SliderEvent();
		private float _minValue;
		private float _maxValue = 1;
		private bool _wholeNumbers;
		private float _value;

		public SliderEvent onValueChanged { get { return _onValueChanged; } }
		/// <summary>
		/// In this stub interactable starts false, unlike Unity's Slider, which starts
		/// interactable.
		/// </summary>
		public bool interactable { get; set; }

		// 改动范围或取整后，引擎会重新约束当前值
		public float minValue {
			get { return _minValue; }
			set { _minValue = value; this.value = _value; }
		}

		public float maxValue {
			get { return _maxValue; }
			set { _maxValue = value; this.value = _value; }
		}

		public bool wholeNumbers {
			get { return _wholeNumbers; }
			set { _wholeNumbers = value; this.value = _value; }
		}

		public float value {
			get { return _value; }
			set {
				float input = Math.Min(Math.Max(value, _minValue), _maxValue);
				if (_wholeNumbers) input = (float)Math.Round(input);
				if (input == _value) return;
				_value = input;
				_onValueChanged.Invoke(input);
			}
		}
	}
}
