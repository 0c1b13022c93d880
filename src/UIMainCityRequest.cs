using EPNet;

/// <summary>
/// The main city's requests.
/// </summary>
public static class UIMainCityRequest
{
    public class EventRewardCVo
    {
        public int eventId;
    }

    /// <summary>
    /// Asks for the reward of a pop-up step.
    /// </summary>
    public static void GetReward(int id)
    {
        EventRewardCVo vo = new EventRewardCVo();
        vo.eventId = id;
        GameSocket.SendMessage(ENetModule.BUILDING, (int)UIMainCityCmd.GET_EVENT_REWARD, vo);
    }
}
