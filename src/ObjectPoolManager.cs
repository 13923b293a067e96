/*
 * Keeps pre-made, inactive copies of prefabs so they can be handed out and taken back instead of
 * being created and destroyed each time. Awake builds one PoolItem per configured PoolObject,
 * keyed by the hash of the PrefabsEnum member whose name matches the prefab's name. Instantiate
 * moves the first inactive copy to the active list, activates and places it, and grows the pool
 * through ExpandPool when nothing is left. RecicleObject moves a copy back to the front of the
 * inactive list. Both lists are plain arrays that are rebuilt on every move, so each call costs
 * time in proportion to the pool size.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class ObjectPoolManager : MonoBehaviour 
{
	#region PUBLIC VARIABLES

		/// <summary>
		/// Informações para definição do Pool de cada Objeto.
		/// </summary>
		[HideInInspector]
		public PoolObject[] objectList;

	#endregion

	#region PRIVATE VARIABLES

		/// <summary>
		/// Define a lista de objetos a serem utilizados no jogo.
		/// <PREFABS, OBJECTSPOOL>
		/// </summary>
		Dictionary<int, PoolItem> pool;

	#endregion

	#region UNITY METHODS
		
		void Awake()
		{
			// Turns off Unity's per-frame callbacks for this component; the pool is driven only by
			// direct calls.
			enabled = false;
			CreatePool();
		}
	#endregion

	#region PUBLIC METHODS

		/// <summary>
		/// Creates the pool.
		/// </summary>
		public void CreatePool()
		{
			// Any earlier dictionary is replaced without touching previously instantiated objects.
			pool = new Dictionary<int, PoolItem>();
			
			PoolItem poolItem;
			GameObject[] newObjects;
			PoolObject item;
			
			for(int i = 0; i < objectList.Length; i++)
            {
                item = objectList[i];
                poolItem = new PoolItem(item.poolStartSize);
                newObjects = poolItem.inactiveObjects;

                for(int j = 0; j < newObjects.Length; j++)
                {
                    // Copies start at the origin, inactive and parented under the manager, so they
                    // stay out of sight until handed out.
                    newObjects[j] = Instantiate(item.prefab, Vector3.zero, Quaternion.identity);
                    newObjects[j].SetActive(false);
                    newObjects[j].transform.parent = transform;
                }

                // Enum.Parse throws if a prefab's name is not a PrefabsEnum member, and
                // Dictionary.Add throws on a second entry for the same member; in both cases the
                // copies already made for that entry remain in the scene.
                PrefabsEnum currentPrefab = (PrefabsEnum)Enum.Parse(typeof(PrefabsEnum), item.prefab.name);
                pool.Add(currentPrefab.GetHashCode(), poolItem);
			}
		}


		/// <summary>
		/// Instantiate the specified _prefab and _type.
		/// </summary>
		/// <param name="_prefab">Prefab.</param>
		/// <param name="_type">Type.</param>
		public UnityEngine.Object Instantiate(PrefabsEnum _prefab, Type _type)
		{
			return Instantiate(_prefab, Vector3.zero, Quaternion.identity, _type);
		}


		/// <summary>
		/// Instantiate the specified _prefab, _position, _rotation and _type.
		/// </summary>
		/// <param name="_prefab">Prefab.</param>
		/// <param name="_position">Position.</param>
		/// <param name="_rotation">Rotation.</param>
		/// <param name="_type">Type.</param>
		public UnityEngine.Object Instantiate(PrefabsEnum _prefab, Vector3 _position, Quaternion _rotation, Type _type)
		{
			PoolItem currentItem;
			// A missing key leaves currentItem null, which the check below reports.
			pool.TryGetValue(_prefab.GetHashCode(), out currentItem);

			if(currentItem == null)
			{
				Debug.LogWarning("Instantiate :: No Object Found!!! :: " + _prefab.ToString());
				return null;
			}

			if(currentItem.inactiveObjects.Length == 0)
				ExpandPool(currentItem, _prefab);

			// Copies are taken from index 0. For example, inactive [A,B,C] hands out A and leaves
			// [B,C], while A is appended to the end of the active array.
			GameObject instance = currentItem.inactiveObjects[0];
			
			// Remove from inactive
			int i;
			GameObject[] newList = new GameObject[currentItem.inactiveObjects.Length - 1];
			int length = newList.Length;
			
			for(i = 0; i < length; i++)
				newList[i] = currentItem.inactiveObjects[i + 1];
			
			currentItem.inactiveObjects = newList;
			
			// Add to active
			newList = new GameObject[currentItem.activeObjects.Length + 1];
			length = currentItem.activeObjects.Length;
			
			for(i = 0; i < length; i++)
				newList[i] = currentItem.activeObjects[i];
			
			newList[newList.Length-1] = instance;
			currentItem.activeObjects = newList;
			
			// Set position in the hierarchy
			instance.transform.parent = null;
			// Activate
			instance.SetActive(true);
			
			instance.transform.position = _position;
			instance.transform.rotation = _rotation;
			
			// Returns the requested component rather than the GameObject, or null if the copy has
			// no component of that type.
			return instance.GetComponent(_type);	
		}


		/// <summary>
		/// Recicles the object.
		/// </summary>
		/// <param name="_prefab">Prefab.</param>
		/// <param name="_instance">Instance.</param>
		public void RecicleObject(PrefabsEnum _prefab, GameObject _instance)
		{
			PoolItem currentItem;
			// _prefab must be a pooled key: unlike Instantiate, there is no null check on
			// currentItem.
			pool.TryGetValue(_prefab.GetHashCode(), out currentItem);
			
			int i, j, k;
			int activeLength = currentItem.activeObjects.Length;
			int inactiveLength = currentItem.inactiveObjects.Length;
			GameObject currentObj;
			// Matches by reference against the active copies only, so a copy that is already
			// inactive or from another pool falls through to the warning.
			for(i = 0; i < activeLength; i++)
			{
				currentObj = currentItem.activeObjects[i];				
				
				if(currentObj == _instance)
				{
                    currentObj.transform.parent = transform;
                    currentObj.SetActive(false);

                    k = 0;
                    // Rebuilds the active array without index i, keeping the order of the rest.
                    GameObject[] newActive = new GameObject[currentItem.activeObjects.Length - 1];
                    for (j = 0; j < activeLength; j++)
                    {
                        if (i != j)
                        {
                            newActive[k] = currentItem.activeObjects[j];
                            k++;
                        }
                    }
                    currentItem.activeObjects = newActive;

                    GameObject[] newInactive = new GameObject[currentItem.inactiveObjects.Length + 1];
                    // Inserting at the front makes this the next copy Instantiate hands out.
                    newInactive[0] = _instance;
                    for (j = 0; j < inactiveLength; j++)
                        newInactive[j + 1] = currentItem.inactiveObjects[j];
                    currentItem.inactiveObjects = newInactive;                    

                    return;
				}                
			}
			Debug.LogWarning("RecicleObject :: No Object Found!!! :: " + _prefab.ToString() + " :: " + _instance);       
		}

	#endregion

    #region PRIVATE METHODS

        /// <summary>
		/// Expands the pool.
		/// </summary>
		/// <param name="_poolItem">Pool item.</param>
		/// <param name="_prefab">Prefab.</param>
		void ExpandPool(PoolItem _poolItem, PrefabsEnum _prefab)
		{
			GameObject[] newObjects;
			PoolObject currentPrefab = null;

            int i;
            bool finded = false;
			int count = objectList.Length;
            for (i = 0; i < count; i++)
            {
                currentPrefab = objectList[i];

                // Finds the configuration by comparing the prefab name with the enum member name,
                // the same match CreatePool relies on.
                if (currentPrefab.prefab.name == _prefab.ToString())
                {
                    finded = true;
                    break;
                }
            }

            if (finded)
            {
                // Grows by poolStep copies, with at least one: poolStep 0 gives 1 and poolStep 5
                // gives 5. These copies are not parented under the manager.
                newObjects = new GameObject[Math.Max(currentPrefab.poolStep, 1)];

                int j = newObjects.Length;
                for (i = 0; i < j; i++)
                {
                    newObjects[i] = Instantiate(currentPrefab.prefab, Vector3.zero, Quaternion.identity);
                    newObjects[i].SetActive(false);
                }

                _poolItem.inactiveObjects = newObjects;
            }
            else
            {
                Debug.LogWarning("ExpandPool :: Nao achou o item no pool!!!!");
            }			
		}    
    #endregion
}



[Serializable]
public class PoolObject
{	
	public GameObject prefab;
	public int poolStep = 0;
	public int poolStartSize = 0;	
}



/// <summary>
/// Runtime state for one prefab. A copy sits in exactly one of the two arrays while it is managed
/// by the pool.
/// </summary>
internal class PoolItem
{
	public GameObject[] activeObjects;
	public GameObject[] inactiveObjects;
	
	public PoolItem( int pSize )
	{       
        activeObjects = new GameObject[0];
        // The slots start null; CreatePool fills them with copies.
        inactiveObjects = new GameObject[pSize];
    }   
}
