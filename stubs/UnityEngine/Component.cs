// Stand-in for Unity's Component, Behaviour and the few built-in components the game touches (colliders, particles, audio).

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return ReferenceEquals(m_GameObject, null) ? null : m_GameObject.transform; }
        }

        public override string name
        {
            get { return ReferenceEquals(m_GameObject, null) ? base.name : m_GameObject.name; }
            set
            {
                if (ReferenceEquals(m_GameObject, null))
                {
                    base.name = value;
                }
                else
                {
                    m_GameObject.name = value;
                }
            }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>();
        }

        // Called on a member-wise copy made by Instantiate, before it is placed anywhere.
        internal virtual void OnCloned()
        {
        }

        internal void DestroyComponent()
        {
            if (this is Transform)
            {
                Debug.LogError("Can't destroy the Transform of " + name + "; destroy the GameObject instead.");
                return;
            }
            MonoBehaviour behaviour = this as MonoBehaviour;
            if (behaviour != null)
            {
                behaviour.Shutdown();
            }
            if (!ReferenceEquals(m_GameObject, null))
            {
                m_GameObject.m_Components.Remove(this);
            }
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                OnEnabledChanged();
            }
        }

        internal virtual void OnEnabledChanged()
        {
        }
    }

    public class Collider : Component
    {
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    public class BoxCollider : Collider
    {
    }

    // No rendering: playing only records the state.
    public class ParticleSystem : Component
    {
        private bool m_Playing;

        public bool isPlaying
        {
            get { return m_Playing; }
        }

        /// <summary>
        /// Starts only this system; Unity's Play also starts child particle systems by default.
        /// </summary>
        public void Play()
        {
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }

    // No sound device: playing only records the state (the clips are placeholders without samples).
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        private bool m_Playing;

        public bool isPlaying
        {
            get { return m_Playing; }
        }

        /// <summary>
        /// No check that the source and its object are active, and it stays playing until Stop;
        /// Unity refuses to play a disabled source and clears isPlaying when a clip without loop
        /// ends.
        /// </summary>
        public void Play()
        {
            m_Playing = clip != null;
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }
}
