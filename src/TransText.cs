/*
 * A Text used as a template. On its first UpdateText the current text is kept as the format, and
 * every call rebuilds text from that format, replacing each {key} with its getter's current value.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class TransText : Text
{
    Dictionary<string, Func<object>> parameters = new Dictionary<string, Func<object>>();
    string format;

    public void SetParam(string key, Func<object> getter)
    {
        parameters[key] = getter;
    }
    public void UpdateText()
    {
        if (format == null)
            format = text;
        string result = format;
        foreach (KeyValuePair<string, Func<object>> parameter in parameters)
            result = result.Replace("{" + parameter.Key + "}", "" + parameter.Value());
        text = result;
    }
}
