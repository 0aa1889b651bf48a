// 代替编辑器框架 Tomato 的模块与异常类型。
using System;

namespace Tomato.Modularity
{
	/// <summary>
	/// A module attribute with an OnDemand flag, a module interface and an exception.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ModuleAttribute : Attribute
	{
		public string ModuleName { get; set; }
		public bool OnDemand { get; set; }
	}

	public interface IModule
	{
		void Initialize(object parameter);
	}
}

namespace Tomato.Exceptions
{
	public class NotFoundComponentException : Exception
	{
		public NotFoundComponentException(string message) : base(message)
		{
		}
	}
}
