/*
 * Plain data holders for a nested layout: a Face owns Lanes, and each Lane owns Blocks in its
 * columns list; TowerAux is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class Face
{
    public string name;
    public GameObject faceObject;
    public List<Lane> lanes;

}
public class Lane
{
    public string name;
    public GameObject laneObject;
    public List<Block> columns;
}
public class Block
{
    public string name;
    public GameObject blockObject;
}
public class TowerAux
{

}
