/*
 * Turns a JSON string into an object of type T through LitJson.
 */
using LitJson;

public static class DataSynHelper
{
    public static T ToObject<T>(string json)
    {
        return JsonMapper.ToObject<T>(json);
    }
}
