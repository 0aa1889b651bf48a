/*
 * Registers the "Slider" module for eager loading (OnDemand false); its initialization only writes
 * a log message.
 */
using Autofac;
using Common._3dpControl;
using Tomato.Modularity;
using UnityEngine;

namespace SliderControl
{
	[Module(ModuleName = "Slider", OnDemand = false)]
	class SliderModule : IModule
	{
		public void Initialize(object parameter)
		{
			Debug.Log("Module <Slider> Initialize");
		}
	} 
}
