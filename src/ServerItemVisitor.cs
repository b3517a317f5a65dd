/*
 * Adds each entry of a server group to ServerList and returns true, so iteration visits all of
 * them.
 */
using UnityEngine;
using EvdeRo;

public class ServerItemVisitor : IStrKeyValueContainerVisitor{
	public ServerList		List;
	public ServerItemVisitor(){
	}
	public override bool OnAccept(string Key, IStrKeyValueContainer Value ){
		List.AddItem( Key, Value );
		return true;
	}
}
