/*
 * Pairs a tag name with a list of strings. Only the constructor creates the list, so
 * default(JsonTagStruct) leaves it null.
 */
using System.Collections.Generic;

public struct JsonTagStruct
{
    public List<string> listObjJsons;
    public string tag;

    public JsonTagStruct(string tagName)
    {
        this.listObjJsons = new List<string>();
        this.tag = tagName;
    }
}
