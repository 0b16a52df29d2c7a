using System.Collections;
using UnityEngine;

/// <summary>
/// An NGUI label whose text may hold emoji (characters outside the Basic Multilingual Plane),
/// which the renderer draws from emAtlas. Text with emoji is set by the coroutine at the end of the
/// frame, once the label has been laid out; other text is set at once. The latest SetText wins.
/// </summary>
public class UIEmojiLabel : UILabel
{
    public UIAtlas emAtlas;

    public void SetText(string text)
    {
        StopAllCoroutines();
        for (int i = 0; i < text.Length; i++)
        {
            if (char.IsSurrogate(text[i]))
            {
                StartCoroutine(SetUITextThatHasEmoji(text));
                return;
            }
        }
        this.text = text;
    }

    public IEnumerator SetUITextThatHasEmoji(string text)
    {
        yield return new WaitForEndOfFrame();
        this.text = text;
    }
}
