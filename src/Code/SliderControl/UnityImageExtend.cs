/*
 * Image control that feeds state sprites into an ImageSpriteSwap on the same object. OnAwake
 * creates an AssetSpriteBlock and relays its highlighted, pressed and disabled sprite changes to
 * the swap. When the ImageSource asset is applied, it sets both the static image and the swap's
 * normal sprite.
 */
using UnityEngine;
using OwnBuilt.UI;
using Tomato.Exceptions;
using UICommon._3dpControl.ControlTransition;
using UICommon.Inspector;
using UICommon.Serialize;
using UnityImage;
using UnityText;
using NAssetsDatabase;

namespace SliderControl
{
	public class UnityImageExtend : UnityImage.UnityImage
	{
		[InspectorLabel("图片资源")]
		public AssetSprite ImageSource { get { return _imageSource; } }

		readonly AssetSprite _imageSource = new AssetSprite();

		public AssetSpriteBlock AssetSpriteBlock;

		private OwnBuilt.UI.ImageSpriteSwap _imageSpriteSwap;
		
		protected override void OnAwake()
		{
			base.OnAwake();

			AssetSpriteBlock = new AssetSpriteBlock(gameObject);
			// This is the only assignment of the swap and nothing checks it, so the object must
			// carry an ImageSpriteSwap before the callbacks below run.
			_imageSpriteSwap = GetComponent<OwnBuilt.UI.ImageSpriteSwap>();

			AssetSpriteBlock.OnSpritePathChanged.AddListener(SpritePathChanged);

			_imageSource.SetApplyCallback(gameObject, () =>
			{
				StaticImg = _imageSource.Sprite;
				_imageSpriteSwap.Normal = StaticImg;
			});
		}

		private void SpritePathChanged(Sprite sprite, TranstionStaus status)
		{
			// Statuses other than these three are ignored; the normal sprite arrives through
			// ImageSource instead.
			switch (status)
			{
				case TranstionStaus.Highlighted:
					_imageSpriteSwap.HighLight = sprite;
					break;
				case TranstionStaus.Pressed:
					_imageSpriteSwap.Pressed = sprite;
					break;
				case TranstionStaus.Disabled:
					_imageSpriteSwap.Disabled = sprite;
					break;
			}
		}

	} 
}
