/*
 * Builds or equips a GameObject so it works as a SliderControl. Create gets a new object from
 * SliderCreator and passes it to Mount. Mount finds six children by fixed paths and gives
 * UnityImageExtend to the background, fill and handle. It hands the input field, popover and label
 * to the factories keyed "UnityInputField", "UnityImage" and "UnityText". SliderControl is added
 * only after that, because its OnAwake reads components from those same paths.
 */
using System;
using Autofac;
using Common._3dpControl;
using OwnBuilt.UI;
using Tomato.Exceptions;
using UICommon._3dpControl;
using UnityEngine;
using UnityText;

namespace SliderControl
{
	/// <summary>
	/// The key matches the Type string that SliderInfo reports.
	/// </summary>
	[Register(typeof(IControlFactory), "SliderControl")]
	public class SliderFactory : IControlFactory
	{
		public IControl Create()
		{
			GameObject slider = new SliderCreator().Create();
			return Mount(slider);
		}

		/// <summary>
		/// A null slider throws ArgumentNullException. A missing child throws at its .gameObject
		/// access and leaves the children handled before it already mounted.
		/// </summary>
		public IControl Mount(GameObject slider)
		{
			if (slider == null)
				throw new ArgumentNullException("slider");

			//背景图片对象
			Transform background = slider.transform.Find("Background");
			MountImageExtend(background.gameObject);
			//填充图片对象
			Transform fill = slider.transform.Find("Fill Area/Fill");
			MountImageExtend(fill.gameObject);
			//滑动图片对象
			Transform handle = slider.transform.Find("Handle Slide Area/Handle");
			MountImageExtend(handle.gameObject);
			//数值显示的InputField
			Transform inputfield = slider.transform.Find("InputField");
			MountInputField(inputfield.gameObject);
			//气泡
			Transform popover = slider.transform.Find("Handle Slide Area/Handle/Popover");
			MountImage(popover.gameObject);
			//标签
			Transform label = slider.transform.Find("Label");
			MountText(label.gameObject);

			// Added last, once every child component it looks up exists.
			return slider.AddComponentAndInitialize<SliderControl>();
		}

		private void MountText(GameObject controlTemplate)
		{
			// The label is mounted by whatever factory is registered under the "UnityText" key;
			// the helpers below follow the same pattern with their own keys.
			IControlFactory controlFactory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("UnityText");
			if (null == controlFactory) {
				throw new NotFoundComponentException("controlFactory");
			}
			controlFactory.Mount(controlTemplate);
		}

		private void MountImage(GameObject controlTemplate)
		{
			IControlFactory controlFactory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("UnityImage");
			if (null == controlFactory) {
				throw new NotFoundComponentException("controlFactory");
			}
			controlFactory.Mount(controlTemplate);
		}

		/// <summary>
		/// The image parts, unlike the others, get the local UnityImageExtend type directly instead
		/// of going through a keyed factory.
		/// </summary>
		private void MountImageExtend(GameObject controlTemplate)
		{
			if (controlTemplate == null)
			{
				throw new ArgumentNullException("controlTemplate");
			}

			controlTemplate.AddComponentAndInitialize<UnityImageExtend>();
		}

		private void MountInputField(GameObject controlTemplate)
		{
			IControlFactory controlFactory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("UnityInputField");
			if (null == controlFactory) {
				throw new NotFoundComponentException("controlFactory");
			}
			controlFactory.Mount(controlTemplate);
		}
	} 
}
