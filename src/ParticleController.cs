/*
 * The loot particles of a broken line; two emitters, each showing gold or pearls.
 */
using UnityEngine;

public class ParticleController : MonoBehaviour {

	//0 ouro, 1 perola
	public Material[] lootmaterials;
	public Renderer firstparticles, secondparticles;

	public void ChangeMaterial (int _first, int _second) {
		firstparticles.material = lootmaterials [_first];
		secondparticles.material = lootmaterials [_second];
	}
}
