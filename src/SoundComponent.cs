/*
 * Holds a sound category name and an Animator for inspector setup.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class SoundComponent : MonoBehaviour {

    [Header ("Components")]
	public string soundcategory;
    public Animator soundanim;
}
