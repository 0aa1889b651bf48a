/*
 * Skin for one UnityImageExtend, holding four sprite names, one per state. Each name is combined
 * with DefaultIdentifier into an AssetSprite. The normal sprite goes on ImageSource, and the other
 * three go on the AssetSpriteBlock under their property names.
 */
using System;
using NAssetsDatabase;
using UICommon._3dpControl;
using UICommon._3dpControl.ControlTransition;
using UnityEngine;
using UnityImage;

namespace SliderControl
{
	class UnityImageExtendSkinSuite : SkinSuiteBase
	{
		public override string DefaultIdentifier { get; set; }

		public string Normal { get; set; }

		public string Highlight { get; set; }

		public string Pressed { get; set; }

		public string Disable { get; set; }

		protected override void OnApply(GameObject target)
		{
			if (target == null) {
				throw new ArgumentNullException("target");
			}

			UnityImageExtend skin = target.GetComponent<UnityImageExtend>();
			// Throws if the component is missing, so this suite applies only after
			// UnityImageExtend has been added and its OnAwake has created the AssetSpriteBlock.
			if (skin == null) {
				throw new ArgumentNullException("UnityImageExtend");
			}

			RegisterAsSkin(skin, "ImageSource", AssetSprite.Create(DefaultIdentifier, Normal));
			RegisterAsSkin(skin.AssetSpriteBlock, "AssetHighlightSprite", AssetSprite.Create(DefaultIdentifier, Highlight));
			RegisterAsSkin(skin.AssetSpriteBlock, "AssetPressedSprite", AssetSprite.Create(DefaultIdentifier, Pressed));
			RegisterAsSkin(skin.AssetSpriteBlock, "AssetDisableSprite", AssetSprite.Create(DefaultIdentifier, Disable));
		}
	} 
}
