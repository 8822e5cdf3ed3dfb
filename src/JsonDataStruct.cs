/*
 * Holds a list of tag strings, which the constructor creates empty, so it is not null on a new
 * instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class JsonDataStruct
{
    public List<string> listTagsJson;

    public JsonDataStruct()
    {
        this.listTagsJson = new List<string>();
    }
}
