// Stand-in for the ObjectCache pool used by Spawner.cs: inactive copies of one prefab, handed out in turn.
using System.Collections;
using UnityEngine;

public class ObjectCache
{
    public GameObject prefab;
    public int cacheSize;

    private GameObject[] _objects = new GameObject[0];
    private int _next;

    /// <summary>fixedSize changes nothing: the cache never grows, a full cache gives null.</summary>
    public ObjectCache(GameObject prefab, bool fixedSize, int cacheSize)
    {
        this.prefab = prefab;
        this.cacheSize = cacheSize;
    }

    public void Initialize()
    {
        _objects = new GameObject[cacheSize];
        for (int i = 0; i < cacheSize; i++)
        {
            _objects[i] = Object.Instantiate(prefab) as GameObject;
            _objects[i].SetActive(false);
        }
        _next = 0;
    }

    /// <summary>The next copy, in turn, that activeObjects does not mark true (in use); null when all are.</summary>
    public GameObject GetNextObjectInCache(Hashtable activeObjects)
    {
        for (int i = 0; i < _objects.Length; i++)
        {
            GameObject go = _objects[_next];
            _next = (_next + 1) % _objects.Length;
            if (go != null && !Equals(activeObjects[go], true))
                return go;
        }
        return null;
    }

    /// <summary>Destroys the copies and drops them from activeObjects.</summary>
    public void Clear(Hashtable activeObjects)
    {
        foreach (GameObject go in _objects)
        {
            activeObjects.Remove(go);
            if (go != null)
                Object.Destroy(go);
        }
        _objects = new GameObject[0];
        _next = 0;
    }
}
