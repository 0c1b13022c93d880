/*
 * Turns JSON text into a T through LitJson's JsonMapper.
 */
using LitJson;

public static class Util
{
    public static T ToObject<T>(string json)
    {
        return JsonMapper.ToObject<T>(json);
    }
}
