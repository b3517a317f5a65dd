/*
 * Forwards every key and sub-container it visits to MapCategory.AddCategory, returning true for
 * each.
 */
using UnityEngine;

public class MapCategoryVisitor : EvdeRo.IStrKeyValueContainerVisitor
{
	public MapCategory List;
    public override bool OnAccept(System.String Key, EvdeRo.IStrKeyValueContainer Value)
    {
        List.AddCategory(Key, Value);
        return true;
    }
}
