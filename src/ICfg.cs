using UnityEngine;

/// <summary>
/// Init is the place for work that needs every field already parsed.
/// </summary>
public interface ICfg{
    //Key
    string GetKey();
    //解析完成
    void Init();
}
