// 宿主示例：代替编辑器加载插件，建容器、启动模块、列出目录项、创建滑动条，载入、换肤并保存。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autofac;
using Common;
using Common._3dpControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Tomato.Modularity;
using UICommon._3dpControl;
using UICommon.Fonts;
using UnityEngine;

namespace SliderHost
{
	/// <summary>
	/// Builds an Autofac container from the Register attributes on the slider plugin's types and
	/// the framework's control types, starts every module not marked on demand, prints the slider's
	/// catalog entry and returns a newly created slider. Main then optionally loads the slider from
	/// one JSON file, applies a skin from a second, and prints the saved JSON. Start must run
	/// first, because ApplySkin resolves from the static container that Start sets.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Save and Load both use these settings: values equal to their defaults are left out, and
		/// engine members are skipped.
		/// </summary>
		private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			DefaultValueHandling = DefaultValueHandling.Ignore,
			ContractResolver = new EngineMembersLeftOut(),
		};

		// 用法：SliderHost [滑动条 JSON] [皮肤 JSON]
		public static void Main(string[] args)
		{
			SliderControl.SliderControl slider = Start();
			if (args.Length > 0) Load(slider, File.ReadAllText(args[0]));
			if (args.Length > 1) ApplySkin(slider, File.ReadAllText(args[1]));
			Console.WriteLine(Save(slider));
		}

		public static SliderControl.SliderControl Start()
		{
			Type[] types = typeof(SliderControl.SliderControl).Assembly.GetTypes().Concat(typeof(Control).Assembly.GetTypes()).ToArray();
			ContainerBuilder builder = new ContainerBuilder();
			// Each Register attribute adds its own keyed registration, so one type can be resolved
			// under several keys.
			foreach (Type type in types)
				foreach (RegisterAttribute register in type.GetCustomAttributes<RegisterAttribute>())
					builder.RegisterType(type).Keyed(register.Key, register.Service);
			builder.RegisterInstance(new FontManager("Arial", "SimHei")).As<IFontManager>();
			DependencyInjection.Container = builder.Build();

			// Modules are created only after Build, so their Initialize can already resolve from
			// the container.
			foreach (Type type in types)
			{
				ModuleAttribute module = type.GetCustomAttribute<ModuleAttribute>();
				if (module != null && !module.OnDemand) ((IModule)Activator.CreateInstance(type)).Initialize(null);
			}

			IControlInfo info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("SliderControl");
			Console.WriteLine("{0}: {1} ({2}), {3}, thumbnail {4}", info.Type, info.ControlName, info.Tooltip,
				info.GetType().GetCustomAttribute<ControlCatalogAttribute>().Type, info.ThumbnailTexture.name);
			return (SliderControl.SliderControl)DependencyInjection.Container.ResolveKeyed<IControlFactory>("SliderControl").Create();
		}

		public static void ApplySkin(Control control, string json)
		{
			SkinSuiteBase skin = DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(control.GetType());
			JsonConvert.PopulateObject(json, skin);
			skin.Apply(control.gameObject);
		}

		public static string Save(Control control)
		{
			control.OnSerialize();
			return JsonConvert.SerializeObject(control, Formatting.Indented, Settings);
		}

		public static void Load(Control control, string json)
		{
			JsonConvert.PopulateObject(json, control, Settings);
		}
	}

	// 引擎对象及其自身成员不保存
	class EngineMembersLeftOut : DefaultContractResolver
	{
		protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
		{
			JsonProperty property = base.CreateProperty(member, memberSerialization);
			// The |= keeps any ignore already set by attributes. For example, gameObject (declared
			// on Component) and any Sprite-typed property are both dropped.
			property.Ignored |= IsEngine(member.DeclaringType) || IsEngine(property.PropertyType);
			return property;
		}

		private static bool IsEngine(Type type)
		{
			// Structs such as Vector2 and Color are not classes, so they are still saved. Types in
			// UnityEngine.UI and UnityEngine.Events also match the prefix.
			return type.IsClass && type.Namespace.StartsWith("UnityEngine");
		}
	}

	class FontManager : IFontManager
	{
		private readonly Dictionary<string, Font> _fonts;

		public FontManager(params string[] names)
		{
			_fonts = names.ToDictionary(name => name, name => new Font { name = name });
		}

		public Font GetFont(string name)
		{
			Font font;
			// A miss leaves font null, so an unknown name returns null instead of throwing.
			_fonts.TryGetValue(name, out font);
			return font;
		}
	}
}
