// 代替编辑器框架在 Autofac 上的补充：注册特性与全局容器。Autofac 本身是真正的 NuGet 包。
using System;

namespace Autofac
{
	/// <summary>
	/// An attribute that keys a class under a service, plus a global container.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(Type service, object key)
		{
			Service = service;
			Key = key;
		}

		public Type Service { get; private set; }
		public object Key { get; private set; }
	}

	public static class DependencyInjection
	{
		// 宿主建好容器后设置
		public static IContainer Container { get; set; }
	}
}
