/*
 * Replaces the main texture of each NGUI atlas material with an image decoded from a TextAsset
 * resource of the same name, then frees unused assets. InitializeAtlases must run before those
 * atlases are drawn, and it fills refs as it goes.
 */
using UnityEngine;

public static class cImageTools
{
    public static pAtlasReferences refs;

    public static void InitializeAtlases()
    {
        refs = GameObject.Find("AtlasReferences").GetComponent<pAtlasReferences>();
        refs.hud_dialogs_atlas.spriteMaterial.mainTexture = GetTextureFromResource("hud_dialogs_atlas");
        refs.coin_lab_atlas.spriteMaterial.mainTexture = GetTextureFromResource("coin_lab_atlas");
        refs.shop_atlas.spriteMaterial.mainTexture =  GetTextureFromResource("shop_atlas");
        refs.grand_wheel_atlas2.spriteMaterial.mainTexture = GetTextureFromResource("grand_wheel_atlas2");
        refs.grand_wheel_atlas.spriteMaterial.mainTexture = GetTextureFromResource("grand_wheel_atlas");
        refs.blast_out_atlas.spriteMaterial.mainTexture = GetTextureFromResource("blast_out_atlas");
        refs.prizes_atlas.spriteMaterial.mainTexture = GetTextureFromResource("prizes_atlas");
        refs.hud_atlas.spriteMaterial.mainTexture = GetTextureFromResource("hud_atlas");
        // The TextAssets loaded above are no longer referenced here, so this call lets Unity
        // release them.
        Resources.UnloadUnusedAssets();
    }

    public static Texture2D GetTextureFromResource(string resourceName)
    {
        TextAsset spriteData = Resources.Load(resourceName, typeof(TextAsset)) as TextAsset;
        // LoadImage resizes the texture to the decoded image, so 510 by 510 is only the starting
        // size. A missing resource leaves spriteData null and throws on the next line.
        Texture2D tx2d = new Texture2D(510, 510, TextureFormat.RGBA32, false);
        tx2d.LoadImage(spriteData.bytes);
        return tx2d;
    }
}
