using UnityEngine;

/// <summary>
/// 床オブジェクトの種類ごとに 1 組持つテクスチャ (拡散, 法線, 高さ).
/// </summary>
public class AcDgFloorObjectTexture
{
	public Texture Diffuse	{ get; private set; }
	public Texture Normal	{ get; private set; }
	public Texture Height	{ get; private set; }

	public AcDgFloorObjectTexture( Texture aDiffuse, Texture aNormal, Texture aHeight )
	{
		Diffuse	= aDiffuse;
		Normal	= aNormal;
		Height	= aHeight;
	}

	/// <summary>
	/// 3 枚とも揃っている時だけ有効.
	/// </summary>
	public bool IsValid()
	{
		return Diffuse != null && Normal != null && Height != null;
	}

	/// <summary>
	/// 読み込んだテクスチャを手放す.
	/// </summary>
	public void Destroy()
	{
		Diffuse	= null;
		Normal	= null;
		Height	= null;
	}
}
