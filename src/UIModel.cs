using UnityEngine;

/// <summary>
/// The career's model as a texture: the placeholder under Model/ named after the career's model.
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
