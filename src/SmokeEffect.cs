using UnityEngine;
using System.Collections;

public class SmokeEffect : MonoBehaviour
{
    public GameObject[] insObj;
    public GameObject inscreobj;
    public int count;
    // Use this for initialization  
    void Start()
    {

    }

    // Update is called once per frame  
    void Update()
    {
        if (Input.GetKey(KeyCode.C))
        {
            CreateIns();
        }
    }

    /// <summary>  
    /// 实例化对象  
    /// </summary>  
    public void CreateIns()
    {
        // Random.Range with ints excludes the max, so indices are 0 to 2; insObj must hold at
        // least three entries or this throws.
        inscreobj = Instantiate(insObj[Random.Range(0, 3)], transform.position, Quaternion.identity);
        StartCoroutine(DestrObj(inscreobj));
    }

    /// <summary>  
    /// 销毁对象  
    /// </summary>  
    IEnumerator DestrObj(GameObject dobj)
    {
        // Each spawn gets its own timer, so overlapping effects are each removed half a second
        // after creation.
        yield return new WaitForSeconds(0.5f);
        Destroy(dobj);
    }
}
