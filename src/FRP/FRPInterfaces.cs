/*
 * Contracts for event streams. A sink pushes values through Fire or Hold. A stream takes callbacks
 * that receive a value and a bool. IDestroyObservable exposes one such stream.
 */
namespace FRP
{
    public interface IDestroyObservable
    {
        IEventStream<FP.Dummy> destObs { get; }
    }

    public interface IEventStreamSink<T> : System.IDisposable
    {
        void Fire(T arg);
        void Fire();
        void Hold(T arg);
        new void Dispose();
    }

    public interface IEventStream<T>
    {
        System.Action Subscribe(System.Action<T, bool> onFire);
        System.Action SubscribeAndFire(System.Action<T, bool> onFire);
        IEventStream<T> Merge(IEventStream<T> other);
        bool isOpen();
    }
}
