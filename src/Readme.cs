/*
 * A data asset holding an icon, a title, a layout flag, and sections made of a heading, text, link
 * text and url.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

//文本信息在Readme内，继承自Scriptable Object
public class Readme : ScriptableObject
{
    public Texture2D icon;
    public string title;
    public Section[] sections;
    public bool loadedLayout;

    [Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }
}
