using UnityEngine;

namespace UIFramework
{
    public class PanelProperty
    {
        public UIPanelBgMode bgMode;
        public UIPanelType panelType;
    }

    /// <summary>
    /// Base of every panel: the component on a panel prefab's root. Its logic binds it once and
    /// shows and hides it; AddObserver runs on each show and RemoveObserver on each hide. A direct
    /// child named BtnClose hides the panel unless the panel binds it otherwise.
    /// </summary>
    public abstract class UIBasePanel : MonoBehaviour
    {
        protected PanelProperty m_PanelProperty = new PanelProperty();

        public Handler AddObserver;
        public Handler RemoveObserver;

        public EPanelID panelID;

        protected virtual void InitPanelProperty() { }

        protected virtual void OnBindPanelElements() { }

        protected virtual void AddDelegate() { }

        public virtual void InitData(object par) { }

        public virtual void InitData(object par, object par2) { }

        public virtual void InitData(object par, object par2, object par3) { }

        public virtual void InitData(object par, object par2, object par3, object par4) { }

        protected virtual void OnShowPanel() { }

        protected virtual void OnHidePanel() { }

        /// <summary>
        /// A click on the background of a panel whose bgMode receives events closes it.
        /// </summary>
        public virtual void BgClickEvent()
        {
            Hide();
        }

        public void Hide()
        {
            MessageCenter.PostMessage(EMessage.Hide_View, panelID);
        }

        internal void Bind(EPanelID id)
        {
            panelID = id;
            InitPanelProperty();
            if (m_PanelProperty.bgMode.ToString().EndsWith("_Event"))
            {
                GameObject bg = new GameObject("Bg");
                bg.AddComponent<BoxCollider>();
                bg.transform.SetParent(transform);
                MyEventListener.Get(bg).onClick = g => BgClickEvent();
            }
            GameObject btnClose = transform.FindChildGO("BtnClose");
            if (btnClose != null)
            {
                MyEventListener.Get(btnClose).onClick = g => Hide();
            }
            OnBindPanelElements();
        }

        internal void BindDelegate()
        {
            AddDelegate();
        }

        internal void ShowPanel(object[] data, bool addObserver)
        {
            gameObject.SetActive(true);
            if (data != null)
            {
                switch (data.Length)
                {
                    case 1: InitData(data[0]); break;
                    case 2: InitData(data[0], data[1]); break;
                    case 3: InitData(data[0], data[1], data[2]); break;
                    case 4: InitData(data[0], data[1], data[2], data[3]); break;
                }
            }
            if (addObserver && AddObserver != null)
            {
                AddObserver();
            }
            OnShowPanel();
        }

        internal void HidePanel()
        {
            if (RemoveObserver != null)
            {
                RemoveObserver();
            }
            OnHidePanel();
            gameObject.SetActive(false);
        }
    }
}
