// A stand-in for NGUI's UITexture, an asset-store package: the texture a widget shows.
using UnityEngine;

public class UITexture : Behaviour
{
	public Texture mainTexture;
}
