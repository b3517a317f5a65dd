/*
 * Pools GameObjects per prefab through ObjectCache lists held by the single static Spawner. Spawn
 * finds or creates the cache for a prefab, takes an object from it, positions and activates it,
 * and marks it true in the active map. Destroy deactivates and reparents any object in that map
 * and destroys anything else. With no Spawner in the scene, both calls fall back to plain
 * Instantiate and Object.Destroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Spawner : MonoBehaviour
{	
	// 引用 ObjectCache 游戏对象池中的对象的数量
	public int InitialSize = 2;
	
	public bool FixedSize;
	
	// 预热
	public bool PreWarm;
	public ObjectCache[] WarmCache;

	private List<ObjectCache> _caches;
	private Hashtable _activeCachedObjects;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy. If there are several Spawners, the last one to wake
    /// is used.
    /// </summary>
    public static Spawner spawner = null;

	void Awake()
	{
        spawner = this;
		// PreWarm is forced off when there is nothing to warm, which sends this case to the else
		// branch.
		if (WarmCache == null || WarmCache.Length == 0)
		{
			PreWarm = false;
		}

		if (PreWarm)
		{

			// 缓存实际 主要的 游戏对象池 内部对象的游戏对象池列表
			_caches = new List<ObjectCache>(WarmCache.Length);

			var totalCacheSize = 0;
			for (int i = 0, length = WarmCache.Length; i < length; ++i)
			{
				WarmCache[i].Initialize();
				_caches.Add(WarmCache[i]);

				// The map's initial capacity is the sum of the warm caches' sizes.
				totalCacheSize += WarmCache[i].cacheSize;
			}

			// 和我们在主设备游戏对象中可以获得的参考资料的数目相等   
			_activeCachedObjects = new Hashtable(totalCacheSize);
		}
		else
		{
			_caches = new List<ObjectCache>();
			_activeCachedObjects = new Hashtable();
		}
	}

    void OnDestroy()
    {
        WarmCache = null;
        if (_caches != null)
        {
            _caches.Clear();
            _caches = null;
        }
        if (_activeCachedObjects != null)
        {
            _activeCachedObjects.Clear();
            _activeCachedObjects = null;
        }
        spawner = null;
    }

    // 方法，向场景中的其余部分生成游戏对象，如果可行，会继承自游戏对象池。
    public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        if (prefab == null)
        {
            return null;
        }

        ObjectCache cache = null;
        if (spawner != null)
        {
            for (int i = 0; i < spawner._caches.Count; i ++ )
            {
                if (spawner._caches[i].prefab == prefab)
                {
                    cache = spawner._caches[i];
                    break;
                }
            }

            if (cache == null)
            {
                // An unknown prefab gets a new cache of InitialSize, which later Spawn calls for
                // that prefab find in the loop above.
                cache = new ObjectCache(prefab, false, spawner.InitialSize);
                cache.Initialize();
                spawner._caches.Add(cache);
            }
        }

        // 如果在给定向量上指定的物体是不存在的预设体，实例化将会产生
        if (cache == null)
        {
            return Object.Instantiate(prefab, position, rotation) as GameObject;
        }

        GameObject gameObject = cache.GetNextObjectInCache(spawner._activeCachedObjects);

        // 如果从主设备游戏对象中不可以得到游戏对象，那么即使它不存在在对象映射中也会实例化。
        if (gameObject == null)
        {
            // An object made here never enters the active map, so Destroy destroys it instead of
            // reusing it.
            return Object.Instantiate(prefab, position, rotation) as GameObject;
        }

        gameObject.transform.position = position;
        gameObject.transform.rotation = rotation;
        NGUITools.SetActive(gameObject, true);

        // True marks the object as in use. Destroy sets it to false but keeps the key, so the map
        // holds every cached object handed out.
        spawner._activeCachedObjects[gameObject] = true;
        return gameObject;

    }

    // 方法，隐藏主机游戏对象以实现重用，除非师范游戏对象不是从主机游戏对象池中获取的，那么就会销毁 `objectToDestroy` 对象。
    public static void Destroy(GameObject objectToDestroy)
    {
        if (objectToDestroy == null)
        {
            return;
        }

        if (spawner && spawner._activeCachedObjects.ContainsKey(objectToDestroy))
        {
            // 更改从父节点对应到新的游戏对象池
            if (objectToDestroy.transform != null)
            {
                objectToDestroy.transform.parent = spawner.transform;
            }

            NGUITools.SetActive(objectToDestroy, false);

            spawner._activeCachedObjects[objectToDestroy] = false;
        }
        else
        {
            Object.Destroy(objectToDestroy);
        }
    }

    public static void Test()
    {
        ObjectCache cache = spawner._caches[0];
        cache.Clear(spawner._activeCachedObjects);
    }
}
