/*
 * Catalog entry for the slider: its display name and tooltip, a thumbnail loaded by type name, and
 * the "SliderControl" type string that matches the factory's key.
 */
using Autofac;
using Common;
using UnityEngine;

namespace SliderControl
{
	[ControlCatalog(Type = ControlCatalogAttribute.CatalogType.Container)]
	[Register(typeof(IControlInfo), "SliderControl")]
	class SliderInfo : IControlInfo
	{
		public string ControlName { get { return "滑动条"; } }

		public Texture2D ThumbnailTexture { get { return ResourceLoader.GetThumbnail(Type); } }

		public string Tooltip { get { return "滑动条"; } }

		public string Type { get { return "SliderControl"; } }
	}
}
