/*
 * Subclass of IView that adds no members; most views here derive from it.
 */
using UnityEngine;

public class IViewTiny : IView {
	
}
