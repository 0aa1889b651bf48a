/*
 * Skin for the four node icon sprites. It stores one asset name per state. When applied to an
 * object with a SliderControl, it registers an AssetSprite, built from DefaultIdentifier and that
 * name, on the matching property of the control's NodeIconAsset.
 */
using UICommon._3dpControl;
using InspectorLabel = UICommon.Inspector.InspectorLabelAttribute;
using UnityEngine;

namespace SliderControl
{
	class SliderNodeIconAssetSkinSuite : SkinSuiteBase
	{
		public override string DefaultIdentifier { get; set; } = string.Empty;
		public string CircleNormal { get; set; } = string.Empty;
		public string CircleDisable { get; set; } = string.Empty;
		public string RectangleNormal { get; set; } = string.Empty;
		public string RectangleDisable { get; set; } = string.Empty;
		protected override void OnApply(GameObject target)
		{
			var skinSliderControl = target.GetComponent<SliderControl>();
			// Returns without registering anything when the target has no SliderControl, or the
			// control has no NodeIconAsset yet.
			if (!skinSliderControl) return;
			var skin = skinSliderControl.NodeIconAsset;
			if (skin == null) return;
			RegisterAsSkin(skin, "CircleNormal", NAssetsDatabase.AssetSprite.Create(DefaultIdentifier, CircleNormal));
			RegisterAsSkin(skin, "CircleDisable", NAssetsDatabase.AssetSprite.Create(DefaultIdentifier, CircleDisable));
			RegisterAsSkin(skin, "RectangleNormal", NAssetsDatabase.AssetSprite.Create(DefaultIdentifier, RectangleNormal));
			RegisterAsSkin(skin, "RectangleDisable", NAssetsDatabase.AssetSprite.Create(DefaultIdentifier, RectangleDisable));
		}
	}
}
