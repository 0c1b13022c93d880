/// <summary>
/// Small contracts for advancing time, handling network messages, disposal, loading fields from
/// JSON, and panel logic with show, hide and destroy.
/// </summary>
public interface IAnimatable
{
    void AdvanceTime();
}

public interface IClientCallback
{
    void ProcessNetMessage(Msg msg, string clientJson);
}

public interface IDispose
{
    void Dispose();
}

public interface IFieldFromJson
{
    System.Reflection.FieldInfo GetFiledInfo();
    void FromJson(object target, string json);
    void FromJson(object target, object json);
}

public interface ILogicBase
{
    /// <summary>
    /// mData defaults to null, so a caller may pass only the panel id.
    /// </summary>
    void Show(UIFramework.EPanelID mPanelId, object[] mData = null);
    void Hide();
    void Destroy();
}

public interface INetReception
{
    void ProcessNetMessage(int mCmd, string json, string clientJson);
}
