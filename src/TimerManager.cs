using UnityEngine;

public class TimerManager : TimerBaseManager<TimerManager>
{
    /// <summary>
    /// The server's clock in milliseconds; it starts at this machine's clock and goes on with the
    /// game clock.
    /// </summary>
    public static long serviceTime = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

    private float lastTime;

    public override void Update()
    {
        serviceTime += (long)((Time.time - lastTime) * 1000);
        lastTime = Time.time;
        base.Update();
    }
}
