/*
 * Default skin for the whole slider, registered for the SliderControl type. OnApply finds the
 * background, fill and handle by the paths the factory uses. For each one it builds a
 * UnityImageExtendSkinSuite from that part's four state names in SliderSkinDefine and registers it
 * on the child. The input field gets a default input-field suite, and the node icon names go to a
 * suite registered on the root. Every nested suite receives this suite's DefaultIdentifier, so one
 * identifier serves all the sprite lookups.
 */
using Autofac;
using OwnBuilt.UI;
using UICommon._3dpControl;
using UICommon.Inspector;
using UnityEngine;

namespace SliderControl
{
	[Register(typeof(SkinSuiteBase), typeof(SliderControl))]
	public class SliderSkinSuite : SkinSuiteBase
	{
		public override string DefaultIdentifier { get; set; } = "2ebe90e2-436f-4a2e-954e-d616d9aace71";
		/// <summary>
		/// A public field holding the sprite names for each part and state; OnApply reads it on
		/// every call, so changes made before applying take effect.
		/// </summary>
		public SliderSkinDefine SliderSkinDefine = new SliderSkinDefine();
		protected override void OnApply(GameObject target)
		{
			GameObject background = target.transform.Find("Background").gameObject;
			var backgroundSkin = new UnityImageExtendSkinSuite
			{
				DefaultIdentifier = DefaultIdentifier,
				Normal = SliderSkinDefine.BackgroundNormal,
				Highlight = SliderSkinDefine.BackgroundHighlight,
				Pressed = SliderSkinDefine.BackgroundPressed,
				Disable = SliderSkinDefine.BackgroundDisable,
			};
			RegisterAsSkin(background, backgroundSkin);

			GameObject fill = target.transform.Find("Fill Area/Fill").gameObject;
			var fillSkin = new UnityImageExtendSkinSuite
			{
				DefaultIdentifier = DefaultIdentifier,
				Normal = SliderSkinDefine.FillNormal,
				Highlight = SliderSkinDefine.FillHighlight,
				Pressed = SliderSkinDefine.FillPressed,
				Disable = SliderSkinDefine.FillDisable,
			};
			RegisterAsSkin(fill, fillSkin);

			GameObject handle = target.transform.Find("Handle Slide Area/Handle").gameObject;
			var handleSkin = new UnityImageExtendSkinSuite
			{
				DefaultIdentifier = DefaultIdentifier,
				Normal = SliderSkinDefine.HandleNormal,
				Highlight = SliderSkinDefine.HandleHighlight,
				Pressed = SliderSkinDefine.HandlePressed,
				Disable = SliderSkinDefine.HandleDisabled,
			};
			RegisterAsSkin(handle, handleSkin);

			Transform inputfield = target.transform.Find("InputField");
			// This suite is created with none of the names from SliderSkinDefine.
			RegisterAsSkin(inputfield.gameObject, new UnityInputField.UnityInputFieldSkinSuite());

			SliderNodeIconAssetSkinSuite spriteSkin = new SliderNodeIconAssetSkinSuite()
			{
				DefaultIdentifier = DefaultIdentifier,
				CircleNormal = SliderSkinDefine.NodeStyleCircleNormal,
				CircleDisable = SliderSkinDefine.NodeStyleCircleDisable,
				RectangleNormal = SliderSkinDefine.NodeStyleRectangleNormal,
				RectangleDisable = SliderSkinDefine.NodeStyleRectangleDisable,
			};
			// Registered on the root because the node icon asset belongs to the SliderControl
			// component there, which that suite's OnApply looks up.
			RegisterAsSkin(target, spriteSkin);
		}
	} 
}
