/*
 * Pairs a chosen pet with the marker object highlighting its list cell.
 */
using SprotoType;
using UnityEngine;

public class PutInPet
{
	public PetInfo pet;

	public GameObject select;
}
