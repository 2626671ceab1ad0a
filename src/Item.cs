/*
 * A serializable pair of a thumbnail texture and a name for one item.
 */
using UnityEngine;
using System;

[Serializable]
public class Item {
	public Texture thumb;
	public string name;
}
