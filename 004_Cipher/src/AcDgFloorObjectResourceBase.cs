/*
 * Groups the model, material, texture info, animation and renderer links of a floor object's
 * visual; Clear drops every link and destroys the model, and IsValid requires a model, a material
 * and texture info that reports itself valid.
 */
using UnityEngine;

//==========================================================================
//==========================================================================
//==========================================================================
public class AcDgFloorObjectResourceBase
{
    //------------------------------------------------------------------------------
    // 値
    public GameObject ModelLink;
    public Material MaterialLink;
    public AcDgFloorObjectTexture TextureInfo;
    public Animation AnimationLink;
    public Renderer ModelRenderer;

	public AcDgFloorObjectResourceBase()
	{
	}

    //---------------------------------
    // クリア。

    public virtual void Clear()
    {
        // The model is kept in a local so it can still be destroyed after every field is set to
        // null.
        GameObject model = ModelLink;
        ModelLink = null;
        MaterialLink = null;
        TextureInfo = null;
        AnimationLink = null;
        ModelRenderer = null;

        // Unity's Object.Destroy removes the model at the end of the current frame, not right
        // away.
        Object.Destroy( model );
    }

    //---------------------------------
    // データの正当性判定

    public virtual bool IsValid()
    {
        // TextureInfo is checked for null before IsValid is called on it.
        return ModelLink != null && MaterialLink != null && TextureInfo != null && TextureInfo.IsValid();
    }
}
