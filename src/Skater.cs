/*
 * Holds inspector-assigned references to the skater's root, deck, bail node and chest transforms.
 */
using UnityEngine;


public class Skater : MonoBehaviour
{
	public Transform root;
	public Transform skaterDeck;
	public Transform bailNode;
    public Transform chest;
}
