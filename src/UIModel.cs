using UnityEngine;

/// <summary>
/// The career's model rendered to a texture. The renderer is not rebuilt: the texture is the
/// placeholder named after the career's model.
/// </summary>
public class UIModel
{
    public Texture modelTexture;

    public UIModel(CareerCfg cfg, bool canRotate)
    {
        UpdateModel(cfg);
    }

    public void UpdateModel(CareerCfg cfg)
    {
        modelTexture = Resources.Load<Texture>("Model/" + cfg.icon);
    }
}
