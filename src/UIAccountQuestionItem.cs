/*
 * One entry of the quick-question list: clicking it copies its label text into the parent's
 * question input and hides the list.
 */
using UIFramework;
using UnityEngine;

public class UIAccountQuestionItem
{
    internal UILabel QuestionText;

    public UIAccountQuestionItem(GameObject go, UIAccountQuestionPanel parent)
    {
        QuestionText = go.FindChildComponent<UILabel>("Label");
        MyEventListener.Get(go).onClick = delegate (GameObject g)
        {
            parent.InputYouQu.value = QuestionText.text;
            parent.QuickQues.SetActive(false);
        };
    }
}
