// 代替编辑器的资源库 NAssetsDatabase：资源包属于宿主，载入的精灵是以路径命名的空白占位。
using System;
using UICommon._3dpControl.ControlTransition;
using UnityEngine;
using UnityEngine.Events;

namespace NAssetsDatabase
{
	/// <summary>
	/// An AssetSprite runs its apply callback on every Path set. An AssetSpriteBlock wires three of
	/// these to raise one event carrying the sprite and its transition state.
	/// </summary>
	public class AssetSprite
	{
		private string _path;
		private Action _apply;

		public static AssetSprite Create(string identifier, string path)
		{
			return new AssetSprite { Identifier = identifier, Path = path };
		}

		public string Identifier { get; set; }

		// 设置路径即载入精灵，并回调应用
		public string Path {
			get { return _path; }
			set {
				_path = value;
				Sprite = new Sprite { name = value };
				if (_apply != null) _apply();
			}
		}

		public Sprite Sprite { get; private set; }

		public void SetApplyCallback(GameObject target, Action apply)
		{
			_apply = apply;
		}
	}

	public class AssetSpriteBlock
	{
		private readonly UnityEvent<Sprite, TranstionStaus> _onSpritePathChanged = new UnityEvent<Sprite, TranstionStaus>();

		public AssetSpriteBlock(GameObject target)
		{
			AssetHighlightSprite = Watch(target, TranstionStaus.Highlighted);
			AssetPressedSprite = Watch(target, TranstionStaus.Pressed);
			AssetDisableSprite = Watch(target, TranstionStaus.Disabled);
		}

		public AssetSprite AssetHighlightSprite { get; private set; }
		public AssetSprite AssetPressedSprite { get; private set; }
		public AssetSprite AssetDisableSprite { get; private set; }
		public UnityEvent<Sprite, TranstionStaus> OnSpritePathChanged { get { return _onSpritePathChanged; } }

		private AssetSprite Watch(GameObject target, TranstionStaus status)
		{
			AssetSprite sprite = new AssetSprite();
			sprite.SetApplyCallback(target, () => _onSpritePathChanged.Invoke(sprite.Sprite, status));
			return sprite;
		}
	}
}
