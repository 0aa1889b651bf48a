/*
 * Holds four editable sprite assets for the slider's node icons: circle and rectangle, each in a
 * normal and a disabled state. Applying an asset copies its sprite onto the matching property of a
 * SliderNodeIcon. The constructor rejects null arguments, takes the icon's sprite-changed event
 * and wires the four apply callbacks once. The public properties expose the assets to the
 * inspector and to SliderNodeIconAssetSkinSuite.
 */
using System;
using Newtonsoft.Json;
using NAssetsDatabase;
using OwnBuilt.UI;
using UnityEngine;
using UICommon.Inspector;

namespace SliderControl
{
	[Serializable]
	public class SliderNodeIconAsset
	{
		private readonly GameObject _target;
		private readonly SliderNodeIcon _icon;
		/// <summary>
		/// Taken from the icon in the constructor; JsonIgnore keeps it out of serialized output.
		/// </summary>
		[JsonIgnore] internal SpriteChanged OnSpriteChanged { get; private set; }
		private readonly AssetSprite _circleNormal = new AssetSprite();
		private readonly AssetSprite _circleDisable = new AssetSprite();
		private readonly AssetSprite _rectangleNormal = new AssetSprite();
		private readonly AssetSprite _rectangleDisable = new AssetSprite();

		public SliderNodeIconAsset(GameObject target, SliderNodeIcon icon)
		{
			if (target == null) {
				throw new ArgumentNullException("target");
			}

			if (icon == null) {
				throw new ArgumentNullException("icon");
			}

			_target = target;

			_icon = icon;
			OnSpriteChanged = icon.OnSpriteChanged;

			AllocSprite();
		}

		/// <summary>
		/// Each callback copies its asset's current Sprite into one icon slot when that asset is
		/// applied on the target object.
		/// </summary>
		private void AllocSprite()
		{
			_circleNormal.SetApplyCallback(_target, () => { if (_icon != null) _icon.CircleNormalSprite = _circleNormal.Sprite; });
			_circleDisable.SetApplyCallback(_target, () => { if (_icon != null) _icon.CircleDisableSprite = _circleDisable.Sprite; });
			_rectangleNormal.SetApplyCallback(_target, () => { if (_icon != null) _icon.RectangleNormalSprite = _rectangleNormal.Sprite; });
			_rectangleDisable.SetApplyCallback(_target, () => { if (_icon != null) _icon.RectangleDisableSprite = _rectangleDisable.Sprite; });
		}

		/// <summary>
		/// SliderNodeIconAssetSkinSuite refers to these four properties by name as strings, so
		/// renaming one breaks that skin registration.
		/// </summary>
		[InspectorLabel("圆形节点正常态")]
		public AssetSprite CircleNormal { get { return _circleNormal; } }

		[InspectorLabel("圆形节点禁用态")]
		public AssetSprite CircleDisable { get { return _circleDisable; } }

		[InspectorLabel("条形节点正常态")]
		public AssetSprite RectangleNormal { get { return _rectangleNormal; } }

		[InspectorLabel("条形节点禁用态")]
		public AssetSprite RectangleDisable { get { return _rectangleDisable; } }
	}
}
